/*
 * Adds a public parameterless constructor to its base and exposes the result as a serializable
 * site database entity type.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.VersionDralelinInstallerDb))]
    public class VersionDralelinInstallerDb : Dralelin.Core.BaseVersionDralelinInstallerDb, ISiteDatabaseEntity
    {
        public VersionDralelinInstallerDb() : base() { }
    }
}
