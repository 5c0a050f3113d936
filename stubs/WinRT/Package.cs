// Stand-in for the WinRT type Windows.ApplicationModel.Package: this desktop program has no
// package identity, so Package.Current throws as it does for any unpackaged program.
using System;

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        public static Package Current
        {
            get { throw new InvalidOperationException("The process has no package identity."); }
        }

        public PackageId Id { get; private set; }
    }

    public sealed class PackageId
    {
        public PackageVersion Version { get; private set; }
    }

    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }
}
