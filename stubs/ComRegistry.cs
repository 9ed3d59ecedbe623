// Stand-in for the COM class registry, which Mono doesn't have: Form1's Type.GetTypeFromCLSID
// binds to this class before System.Type, and gets the stand-in class that carries the CLSID.
using System;

namespace RebuildClientFile
{
    public static class Type
    {
        public static System.Type GetTypeFromCLSID(Guid clsid)
        {
            return Array.Find(typeof(Type).Assembly.GetTypes(), type => type.GUID == clsid);
        }
    }
}
