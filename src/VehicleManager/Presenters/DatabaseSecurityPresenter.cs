/*
 * Shows the notice for a read-only database file, the case in which
 * DatabaseSecurity.CheckAuthorizationToModify returns false.
 */
using TelreRo.Common.Forms;

namespace VehicleManager.Presenters
{
    public static class DatabaseSecurityPresenter
    {
        public static void DisplayAuthorizationFailedMessage()
        {
            MessageBoxInformation.Show("You are not authorized to modify the data: the database file is read-only.", "Not authorized");
        }
    }
}
