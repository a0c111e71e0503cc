// Stand-in for LibTessDotNet's Vec3, which no package registry serves here; nothing calls its members.
namespace LibTessDotNet
{
    public struct Vec3 { }
}
