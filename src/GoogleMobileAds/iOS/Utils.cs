/*
 * Converts a managed AdRequest into a native request handle for the iOS ad plugin. It copies the
 * keywords, test devices, optional birthday, gender and child-directed flag, and extras through
 * Externs calls, then sets the request agent and returns the native pointer to the caller.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.iOS
{
    internal class Utils
    {
        public static IntPtr BuildAdRequest(AdRequest request)
        {
            IntPtr requestPtr = Externs.GADUCreateRequest();
            foreach (string keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(requestPtr, keyword);
            }

            foreach (string deviceId in request.TestDevices)
            {
                Externs.GADUAddTestDevice(requestPtr, deviceId);
            }

            // Optional fields are sent only when they have a value. The birthday is passed as
            // separate year, month and day numbers, and its time of day is dropped.
            if (request.Birthday.HasValue)
            {
                DateTime dateTime = request.Birthday.GetValueOrDefault();
                Externs.GADUSetBirthday(
                        requestPtr,
                        dateTime.Year,
                        dateTime.Month,
                        dateTime.Day);
            }

            if (request.Gender.HasValue)
            {
                // Gender crosses to native code as its enum's integer value.
                Externs.GADUSetGender(requestPtr, (int)request.Gender.GetValueOrDefault());
            }

            if (request.TagForChildDirectedTreatment.HasValue)
            {
                Externs.GADUTagForChildDirectedTreatment(requestPtr, request.TagForChildDirectedTreatment.GetValueOrDefault());
            }

            foreach (KeyValuePair<string, string> entry in request.Extras)
            {
                Externs.GADUSetExtra(requestPtr, entry.Key, entry.Value);
            }

            Externs.GADUSetRequestAgent(requestPtr, "unity-3.0.3");

            return requestPtr;
        }
    }
}
