using System.IO;
using TelreRo.Common.DAL;

namespace VehicleManager
{
    public static class DatabaseSecurity
    {
        /// <summary>
        /// The user may change data unless the database file is read-only.
        /// </summary>
        public static bool CheckAuthorizationToModify()
        {
            return !new FileInfo(TelreRoDatabase.DatabaseFile).IsReadOnly;
        }
    }
}
