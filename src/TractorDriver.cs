/*
 * Drives a 2D tractor by setting the motors of its two wheel joints, either from the horizontal
 * input axis or from screen touches, with the mode chosen each frame by
 * StaticVarriables.useMouseKeyBoard. Start picks the sprite from tractorSelected, starts or stops
 * the engine audio from psoundOnOff, and caches the two joint motors. Update then keeps the engine
 * sound in step with the shared sound flags, places or removes a StopReversing object behind the
 * tractor, and ramps engine pitch and smoke up while driving and back down while idle. Hitting an
 * object named "Cart" sets the static reducePower flag, which nothing here resets.
 */
using UnityEngine;

public class TractorDriver : MonoBehaviour
{

    float h_axis;
    /// <summary>
    /// Index 0 is treated as the front wheel and index 1 as the back, so the object needs at least
    /// two WheelJoint2D components or Start fails on indexing.
    /// </summary>
    WheelJoint2D[] wheelJoint;
    /// <summary>
    /// JointMotor2D is a struct, so changes to these copies only take effect when written back to
    /// wheelJoint[i].motor, which every branch below does.
    /// </summary>
    JointMotor2D frontWheel, backWheel;
    /// <summary>
    /// lastPosition holds the x coordinate 30 units behind the tractor at the moment it stopped or
    /// began reversing.
    /// </summary>
    private float velocityX, lastPosition;

    public ParticleSystem tractorSmoke;
    private AudioSource engineSound;
    public static bool reducePower=false;

    public Sprite tractorImage1,tractorImage2,tractorImage3,tractorImage4,tractorImage5;

    void Start()
    {
        engineSound = gameObject.GetComponent<AudioSource>();

        if (StaticVarriables.psoundOnOff)
            engineSound.Play();
        else
            engineSound.Stop();

        // A tractorSelected value outside 1 to 5 leaves the prefab's own sprite in place.
        if (StaticVarriables.tractorSelected == 1)
            gameObject.GetComponent<SpriteRenderer>().sprite = tractorImage1;
        else if (StaticVarriables.tractorSelected == 2)
            gameObject.GetComponent<SpriteRenderer>().sprite = tractorImage2;
        else if (StaticVarriables.tractorSelected == 3)
            gameObject.GetComponent<SpriteRenderer>().sprite = tractorImage3;
        else if (StaticVarriables.tractorSelected == 4)
            gameObject.GetComponent<SpriteRenderer>().sprite = tractorImage4;
        else if (StaticVarriables.tractorSelected == 5)
            gameObject.GetComponent<SpriteRenderer>().sprite = tractorImage5;



        wheelJoint = gameObject.GetComponents<WheelJoint2D>();
        frontWheel = wheelJoint[0].motor;
        backWheel = wheelJoint[1].motor;

    }


    void Update()
    {
        // tSoundOnOff follows isGamespaused through StaticVarriables.Update, so the engine is
        // silenced while the game is paused.
        if (StaticVarriables.tSoundOnOff)
        {
            if (StaticVarriables.psoundOnOff && engineSound.isPlaying)
                engineSound.Stop();
        }
        else
        {
            if (StaticVarriables.psoundOnOff)
            {
                if (!engineSound.isPlaying)
                    engineSound.Play();
            }
            else
            {
                if (engineSound.isPlaying)
                    engineSound.Stop();
            }
        }



        velocityX = rigidbody2D.velocity.x;

        // A velocity of exactly zero counts too, so standing still also spawns the marker; for
        // example, stopping at x = 100 gives lastPosition 70 and the marker is placed at x = 70.
        if (velocityX <= 0 && !GameObject.Find("StopReversing(Clone)"))
        {
            lastPosition = transform.position.x - 30;
            Instantiate(Resources.Load("StopReversing"));
            GameObject.Find("StopReversing(Clone)").transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.y);
        }
        else if (velocityX > 0 && GameObject.Find("StopReversing(Clone)"))
        {
            // The marker is removed once the tractor is back at least 30 units past lastPosition;
            // in the example above, that is when x reaches 100.
            if (transform.position.x >= lastPosition + 30)
                Destroy(GameObject.Find("StopReversing(Clone)"));
        }
        else if (GameObject.Find("StopReversing(Clone)"))
            GameObject.Find("StopReversing(Clone)").transform.position = new Vector3(lastPosition, transform.position.y, transform.position.y);


        if (StaticVarriables.useMouseKeyBoard)
        {
            h_axis = Input.GetAxis("Horizontal");

            // A positive axis drives forward with a negative motorSpeed at torque 30; a negative
            // axis spins the wheels the other way.
            if (h_axis > 0)
            {
                // Pitch rises by 0.01 per frame and stops once it passes 2.5; going from 1 to 2.5
                // takes about 150 frames.
                if (engineSound.pitch <= 2.5f)
                    engineSound.pitch += .01f;

                if (tractorSmoke.startSpeed <= 10)
                {
                    tractorSmoke.startSpeed += .05f;
                    tractorSmoke.maxParticles = 200;
                }
                if (tractorSmoke.startSize <= 2f)
                {
                    tractorSmoke.startSize += .01f;
                }

                frontWheel.maxMotorTorque = 30;
                frontWheel.motorSpeed = -1000;
                wheelJoint[0].motor = frontWheel;

                backWheel.maxMotorTorque = 30;
                backWheel.motorSpeed = -1000;
                wheelJoint[1].motor = backWheel;

            }
            else
                if (h_axis < 0)
                {
                    frontWheel.maxMotorTorque = 30;
                    frontWheel.motorSpeed = 1000;
                    wheelJoint[0].motor = frontWheel;

                    backWheel.maxMotorTorque = 30;
                    backWheel.motorSpeed = 1000;
                    wheelJoint[1].motor = backWheel;
                }
                else
                {
                    // With no input, the target speed is zero and the torque is small, so the
                    // wheels are only lightly held and the tractor can still roll.
                    frontWheel.maxMotorTorque = 0.1f;
                    frontWheel.motorSpeed = 0;
                    wheelJoint[0].motor = frontWheel;

                    backWheel.maxMotorTorque = 1;
                    backWheel.motorSpeed = 0;
                    wheelJoint[1].motor = backWheel;

                    // Pitch, smoke speed and smoke size fall back toward 1, 0.78 and 0.53, and the
                    // particle cap drops to 35.
                    if (engineSound.pitch > 1)
                        engineSound.pitch -= .01f;

                    if (tractorSmoke.startSpeed > 0.78)
                    {
                        tractorSmoke.startSpeed -= .05f;
                        tractorSmoke.maxParticles = 35;
                    }
                    if (tractorSmoke.startSize > 0.53)
                    {
                        tractorSmoke.startSize -= .01f;
                    }
                }


        }

        if (!StaticVarriables.useMouseKeyBoard)
        {

            if (Input.touchCount > 0)
            {
                // Touches are handled in order, so when both screen halves are touched, the later
                // touch in Input.touches sets the final motors for the frame; touches in the Moved
                // phase change nothing and keep the previous motor settings.
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary)
                    {
                        // Screen.width / 2 is integer division, for example 1080 gives 540; a
                        // touch exactly on that x matches neither branch.
                        if (touch.position.x > Screen.width / 2)
                        {
                            frontWheel.maxMotorTorque = 30;
                            frontWheel.motorSpeed = -1000;
                            wheelJoint[0].motor = frontWheel;

                            backWheel.maxMotorTorque = 30;
                            backWheel.motorSpeed = -1000;
                            wheelJoint[1].motor = backWheel;

                            if (engineSound.pitch <= 2.5f)
                                engineSound.pitch += .01f;

                            if (tractorSmoke.startSpeed <= 10)
                            {
                                tractorSmoke.startSpeed += .05f;
                                tractorSmoke.maxParticles = 200;
                            }
                            if (tractorSmoke.startSize <= 2f)
                            {
                                tractorSmoke.startSize += .01f;
                            }
                        }
                            else if (touch.position.x < Screen.width / 2)
                            {
                                // Unlike keyboard reverse, touch reverse also raises the pitch and
                                // the smoke.
                                frontWheel.maxMotorTorque = 30;
                                frontWheel.motorSpeed = 1000;
                                wheelJoint[0].motor = frontWheel;

                                backWheel.maxMotorTorque = 30;
                                backWheel.motorSpeed = 1000;
                                wheelJoint[1].motor = backWheel;

                                if (engineSound.pitch <= 2.5f)
                                    engineSound.pitch += .01f;

                                if (tractorSmoke.startSpeed <= 10)
                                {
                                    tractorSmoke.startSpeed += .05f;
                                    tractorSmoke.maxParticles = 200;
                                }
                                if (tractorSmoke.startSize <= 2f)
                                {
                                    tractorSmoke.startSize += .01f;
                                }
                            }
                        
                    }
                }

            }
            else
            {
                // With no touches, the tractor goes to the same idle settings as keyboard mode.
                frontWheel.maxMotorTorque = 0.1f;
                frontWheel.motorSpeed = 0;
                wheelJoint[0].motor = frontWheel;

                backWheel.maxMotorTorque = 1;
                backWheel.motorSpeed = 0;
                wheelJoint[1].motor = backWheel;

                if (engineSound.pitch > 1)
                    engineSound.pitch -= .01f;

                if (tractorSmoke.startSpeed > 0.78)
                {
                    tractorSmoke.startSpeed -= .05f;
                    tractorSmoke.maxParticles = 35;
                }
                if (tractorSmoke.startSize > 0.53)
                {
                    tractorSmoke.startSize -= .01f;
                }
            }
        }
    }

    void OnCollisionEnter2D(Collision2D obj)
    {
        // The match is on the exact object name, so a renamed or cloned cart named "Cart(Clone)"
        // will not trigger it.
        if (obj.gameObject.name == "Cart")
        {
            reducePower = true;
        }
    }
}
