// Stand-in for the Unity engine's components and assets (UnityEngine), with only the members that the game's
// scripts call. Nothing is drawn, played or simulated: each component keeps its values and tells them as text
// for the host's screen. Fonts, sprites and textures are blank placeholders with names.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Font : Object { }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public sealed class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color;

        /// <summary>Whether a screen point lies in the texture's rectangle: centred at the position (0..1 of
        /// the screen), sized by the local scale times the screen.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 centre = transform.position, size = transform.localScale;
            return Math.Abs(screenPosition.x - centre.x * Screen.width) <= size.x * Screen.width / 2
                && Math.Abs(screenPosition.y - centre.y * Screen.height) <= size.y * Screen.height / 2;
        }

        internal override string State => (enabled ? "shown" : "hidden") + (texture ? " " + texture.name : "");
    }

    public sealed class GUIText : Behaviour
    {
        public string text = "";
        public Font font;
        public int fontSize;

        internal override string State => "\"" + text.Replace("\n", "\\n") + "\"";
    }

    public sealed class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);

        internal override string State => "sprite " + (sprite ? sprite.name : "none") + Text.Format(" alpha {0:0.##}", color.a);
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public float pitch = 1;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        internal override string State => (isPlaying ? "playing" : "silent") + Text.Format(" pitch {0:0.##}", pitch);
    }

    public sealed class ParticleSystem : Component
    {
        public float startSpeed, startSize;
        public int maxParticles;

        internal override string State => Text.Format("smoke speed {0:0.##} size {1:0.##} count {2}", startSpeed, startSize, maxParticles);
    }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        internal override string State => "velocity " + velocity + (isKinematic ? " kinematic" : "");
    }

    public struct JointMotor2D
    {
        public float motorSpeed, maxMotorTorque;
    }

    public sealed class WheelJoint2D : Behaviour
    {
        public JointMotor2D motor;

        internal override string State => Text.Format("motor speed {0:0.##} torque {1:0.##}", motor.motorSpeed, motor.maxMotorTorque);
    }

    public sealed class HingeJoint2D : Behaviour
    {
        internal override string State => enabled ? "joined" : "freed";
    }

    public class Collider2D : Behaviour { }

    public sealed class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>The first live camera.</summary>
        public static Camera main => Engine.Live<Camera>().FirstOrDefault(camera => camera.enabled);

        internal override string State => Text.Format("camera size {0:0.##}", orthographicSize);
    }

    static class Text
    {
        public static string Format(string format, params object[] values) => string.Format(CultureInfo.InvariantCulture, format, values);
    }
}
