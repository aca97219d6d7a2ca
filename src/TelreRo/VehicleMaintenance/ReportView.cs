/*
 * Lists the stored reports, lets the user narrow them to one vehicle and choose page breaks
 * between groups, and builds the chosen DevExpress report into the embedded print control or a
 * separate modal preview. When the form is shown it loads the vehicle combo and the report list,
 * then builds the preview toolbar and hides the type and department filters. A change to the
 * report selection, a filter, the page-break box or the page settings calls loadSelectedReport,
 * which picks a loader from the selected report name. Each loader queries a business object,
 * applies the vehicle filter (-1 means all vehicles) and hands the report to previewReport. The
 * loadingListView and loadingFilterField flags stop rebinding from triggering a rebuild, and
 * several loaders first ask for a date range and do nothing if the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using TelreRo.VehicleMaintenance.BusinessLogic;
using TelreRo.VehicleMaintenance.Reports;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using TelreRo.VehicleMaintenance.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common;
using Microsoft.Win32;
using VehicleManager.ViewManager;

namespace TelreRo.VehicleMaintenance
{
    public partial class ReportView : Form
    {
        /// <summary>
        /// Set true only while loadReportList rebinds the list box, so the SelectedIndexChanged
        /// events raised by the rebinding do not build a report; it is cleared in a finally block.
        /// </summary>
        private bool loadingListView;
        /// <summary>
        /// Shared by all three combo loaders and checked by the type, department and vehicle
        /// selection handlers; each loader sets it before rebinding and clears it in finally, so a
        /// rebind never triggers a report rebuild.
        /// </summary>
        private bool loadingFilterField;
        /// <summary>
        /// Computed once in the constructor from the registry check and copied to the standalone
        /// preview form's SaveState in previewReport, so that form keeps its layout state only when
        /// the registry key can be written.
        /// </summary>
        private bool saveReportState;
        /// <summary>
        /// Created in InitializePrintControl, so it stays null until the form has been shown.
        /// </summary>
        private BarButtonItem barButtonItemOpenInNewWindow;
        /// <summary>
        /// Also created in InitializePrintControl; ReportView_Shown sets its Visibility only after
        /// that call, and that order must be kept.
        /// </summary>
        private BarButtonItem barButtonItemHeaderFooter;

        /// <summary>
        /// Only designer setup and the registry check run here; the data and the toolbar are loaded
        /// in the Shown handler, after the form is on screen.
        /// </summary>
        public ReportView()
        {
            InitializeComponent();
            // Shown is raised once, the first time the form is displayed, so the loading in
            // ReportView_Shown runs once per form instance.
            this.Shown += new EventHandler(ReportView_Shown);
            this.saveReportState = ReportView.RegistryWritePermissions();
        }

        /// <summary>
        /// The order matters: InitializePrintControl creates barButtonItemHeaderFooter, which is
        /// used on the very next line. loadReportList clears the selection, so nothing is built
        /// during startup. Then the type and department filters are hidden and the vehicle filter
        /// is moved into their place, which leaves one filter row in the group box.
        /// </summary>
        private void ReportView_Shown(object sender, EventArgs e)
        {
            this.loadVehicleListCombo();
            this.loadReportList();
            this.InitializePrintControl();
            // Would throw if it ran before InitializePrintControl, because the field is assigned
            // there.
            barButtonItemHeaderFooter.Visibility = BarItemVisibility.Always;
            kryptonComboBoxDepartments.Visible = false;
            kryptonComboBoxTypes.Visible = false;
            kryptonLabel1.Visible = false;
            kryptonLabel2.Visible = false;
            // Moves the vehicle combo and its label into the slot of the hidden type combo and
            // label (designer positions 55,20 and 3,22), so the one visible filter sits at the top
            // of the group box.
            kryptonComboBoxVehicle.Location = kryptonComboBoxTypes.Location;
            kryptonLabel3.Location = kryptonLabel1.Location;
            // Shrinks the group box to fit one row: with the designer combo height of 20 the box
            // becomes 20 + 35 = 55 pixels tall, instead of the designer's 103.
            groupBoxFilter.Height = this.kryptonComboBoxVehicle.Height + 35;

            // The vehicle combo reloads whenever vehicles are saved, activated, deactivated or
            // deleted elsewhere. These are static events, so Dispose unsubscribes this form.
            VehicleView.SaveVehicle += new EventHandler(VehicleListChanged);
            VehicleView.SetActive += new EventHandler(VehicleListChanged);
            VehicleView.SetInactive += new EventHandler(VehicleListChanged);
            VehicleView.DeleteVehicle += new EventHandler(VehicleListChanged);
        }

        /// <summary>
        /// Builds the preview toolbar for printControl1. A PrintBarManager is attached with
        /// customization, the toolbar popup and registry saving all turned off. Two custom buttons
        /// are added to the third bar, and five standard navigation and zoom items are removed.
        /// Layout of the control is suspended around the whole setup.
        /// </summary>
        private void InitializePrintControl()
        {
            printControl1.SuspendLayout();

            // Placeholder status text, shown until previewReport binds a report's printing system
            // to the control.
            printControl1.Status = "Select a report in the list on the left.";

            DevExpress.XtraPrinting.Preview.PrintBarManager barManager1 =
                new DevExpress.XtraPrinting.Preview.PrintBarManager();
            barManager1.AllowCustomization = false;
            barManager1.AllowMoveBarOnToolbar = false;
            barManager1.AllowQuickCustomization = false;
            barManager1.AllowShowToolbarsPopup = false;
            // The toolbar layout is not saved to or restored from the registry, so the layout
            // built below is the same each time the form opens.
            barManager1.AutoSaveInRegistry = false;
            barManager1.Form = printControl1;
            // Initialize creates the standard print-preview bars for the control; the Bars[2]
            // lookups below depend on those bars existing after this call.
            barManager1.Initialize(printControl1);

            // Runs the selected report again and shows it in a modal preview dialog, through
            // barButtonItemOpenInNewWindow_ItemClick.
            barButtonItemOpenInNewWindow = new BarButtonItem();
            barButtonItemOpenInNewWindow.Caption = "Open In New Window";
            barButtonItemOpenInNewWindow.Name = "barButtonItemOpenInNewWindow";
            barButtonItemOpenInNewWindow.ItemClick += new ItemClickEventHandler(barButtonItemOpenInNewWindow_ItemClick);
            // GetNewItemId returns an id not yet used by this manager, so the two custom items do
            // not clash with the standard items.
            barButtonItemOpenInNewWindow.Id = barManager1.GetNewItemId();

            barButtonItemHeaderFooter = new BarButtonItem();
            barButtonItemHeaderFooter.Caption = "Header/Footer";
            barButtonItemHeaderFooter.Id = barManager1.GetNewItemId();
            // The item's Name is "Options", not the field name; its click opens the options dialog
            // through Options_ItemClick.
            barButtonItemHeaderFooter.Name = "Options";
            barButtonItemHeaderFooter.ItemClick += new ItemClickEventHandler(Options_ItemClick);

            // Items must be registered with the manager before they are placed on a bar.
            barManager1.Items.Add(barButtonItemOpenInNewWindow);
            barManager1.Items.Add(barButtonItemHeaderFooter);

            // Bars[2] is the third bar created by Initialize. Each button is appended to it, and a
            // LinksPersistInfo entry is recorded for each one as well.
            barManager1.Bars[2].AddItem(this.barButtonItemOpenInNewWindow);
            barManager1.Bars[2].LinksPersistInfo.Add(new LinkPersistInfo(this.barButtonItemOpenInNewWindow));

            barManager1.Bars[2].AddItem(this.barButtonItemHeaderFooter);
            barManager1.Bars[2].LinksPersistInfo.Add(new LinkPersistInfo(this.barButtonItemHeaderFooter));

            // GetBarItemByCommand finds the item bound to a printing command, and removing it from
            // Items takes it off the toolbar. The Scale, first page, find, previous page and next
            // page commands are removed in this way.
            barManager1.Items.Remove(barManager1.GetBarItemByCommand(PrintingSystemCommand.Scale));
            barManager1.Items.Remove(barManager1.GetBarItemByCommand(PrintingSystemCommand.ShowFirstPage));
            barManager1.Items.Remove(barManager1.GetBarItemByCommand(PrintingSystemCommand.Find));
            barManager1.Items.Remove(barManager1.GetBarItemByCommand(PrintingSystemCommand.ShowPrevPage));
            barManager1.Items.Remove(barManager1.GetBarItemByCommand(PrintingSystemCommand.ShowNextPage));

            // Passing true runs the layout that was held back since SuspendLayout, so the new
            // toolbar is arranged at once.
            printControl1.ResumeLayout(true);
        }

        #region Event Handlers

        /// <summary>
        /// Raised through the static VehicleView events that are subscribed in ReportView_Shown. It
        /// reloads the vehicle combo with loadingFilterField set, so the rebinding does not rebuild
        /// the report that is currently shown.
        /// </summary>
        private void VehicleListChanged(Object sender, EventArgs e)
        {
            this.loadVehicleListCombo();
        }

        private void PickListValues_VehicleTypeChanged(object sender, EventArgs e)
        {
            this.loadTypesCombo();
        }

        private void PickListValues_DepartmentChanged(object sender, EventArgs e)
        {
            this.loadDepartmentCombo();
        }

        /// <summary>
        /// Rebuilds the current report when the user picks a type, but not while a combo loader
        /// holds loadingFilterField.
        /// </summary>
        private void kryptonComboBoxTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!loadingFilterField)
                loadSelectedReport(false);
        }

        /// <summary>
        /// Same guard as the type filter: a rebuild happens only on a user selection, not during
        /// rebinding.
        /// </summary>
        private void kryptonComboBoxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!loadingFilterField)
                loadSelectedReport(false);
        }

        /// <summary>
        /// Picking a report in the list builds it in the embedded preview. The changes that
        /// loadReportList causes are skipped through loadingListView.
        /// </summary>
        private void kryptonListBoxReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!loadingListView)            
                loadSelectedReport(false);            
        }

        /// <summary>
        /// Rebuilds with the new vehicle filter. Loaders read the choice through SelectedVehicleID,
        /// where -1 means all vehicles.
        /// </summary>
        private void kryptonComboBoxVehicle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loadingFilterField)
                loadSelectedReport(false);
        }

        /// <summary>
        /// This handler has no loading flag, so every toggle rebuilds the selected report at once.
        /// For date-range reports this means the date dialog is shown again.
        /// </summary>
        private void kryptonCheckBoxPageBreak_CheckedChanged(object sender, EventArgs e)
        {
            loadSelectedReport(false);
        }

        /// <summary>
        /// Opens the options dialog on its reports tab, loaded for the report name currently
        /// selected. Only an OK result rebuilds the report, so the new settings show in the
        /// preview. The dialog is disposed on both outcomes.
        /// </summary>
        private void Options_ItemClick(object sender, ItemClickEventArgs e)
        {
            OptionsForm optionsForm = new OptionsForm();
            // ListBox.Text is the display text of the selected item, REPORTNAME, the same key
            // loadSelectedReport switches on.
            optionsForm.reportOptions1.LoadData(this.kryptonListBoxReports.ListBox.Text);
            optionsForm.SelectTab("tabPageReports");

            if(optionsForm.ShowDialog() == DialogResult.OK)
            {
                loadSelectedReport(false);
            }
            optionsForm.Dispose();
        }

        /// <summary>
        /// Builds the selected report again with OpenInNewWindow set, so previewReport also opens a
        /// modal preview dialog. If no report name matches, nothing happens.
        /// </summary>
        private void barButtonItemOpenInNewWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.loadSelectedReport(true);
        }

        /// <summary>
        /// Saves the user's paper choice as the application default before rebuilding.
        /// previewReport applies AppSettings.Default.DefaultPaperKind to each report, so the choice
        /// carries over to every report built afterwards, not just this one.
        /// </summary>
        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {            
            TelreRo.Common.AppSettings.Default.DefaultPaperKind = this.printControl1.PrintingSystem.PageSettings.PaperKind;
            loadSelectedReport(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Convert.ToInt32 turns a null SelectedValue, as with no selection, into 0.
        /// </summary>
        public int SelectedDepartmentID
        {
            get { return Convert.ToInt32(kryptonComboBoxDepartments.SelectedValue); }
        }

        public int SelectedTypeID
        {
            get { return Convert.ToInt32(kryptonComboBoxTypes.SelectedValue); }
        }

        /// <summary>
        /// -1 is the ID of the *All Vehicles* row added by loadVehicleListCombo, and each loader
        /// treats it as "no vehicle filter". When nothing is selected SelectedValue is null and
        /// Convert.ToInt32 gives 0, which the loaders use as a vehicle ID.
        /// </summary>
        public int SelectedVehicleID
        {
            get { return Convert.ToInt32(kryptonComboBoxVehicle.SelectedValue); }
        }

        /// <summary>
        /// Passed to reports that group their rows, before their data source is set.
        /// </summary>
        public bool PageBreak
        {
            get { return kryptonCheckBoxPageBreak.Checked; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks whether the current user can write the DevExpress print-preview layout key. Any
        /// exception from the check is logged and treated as no permission, so the constructor
        /// never fails on it.
        /// </summary>
        public static bool RegistryWritePermissions()
        {
            try
            {
                return RegistryExtensions.CanWriteKey("HKEY_CURRENT_USER\\Software\\Developer Express\\XtraPrinting\\FormLayoutData");
            }
            catch (Exception ex)
            {
                TelreRo.Common.ExceptionLogger.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Loads the active personnel through LoadActive and binds its default view. The vehicle
        /// filter and page-break setting play no part here.
        /// </summary>
        private void loadPersonnelListReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleManager.BLL.PERSONNELVIEW personnelView = 
                new TelreRo.VehicleManager.BLL.PERSONNELVIEW();
            personnelView.LoadActive();

            TelreRo.VehicleMaintenance.Reports.PersonnelListReport xtraReport =
                        new PersonnelListReport();
            xtraReport.DataSource = personnelView.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// Filters the reminder rows in memory to active vehicles and, if one is chosen, to that
        /// vehicle. For example, vehicle 12 gives "VEHICLE_ID = 12 AND VEHICLESTATUS = 1", and all
        /// vehicles gives just "VEHICLESTATUS = 1".
        /// </summary>
        private void loadServiceRemindersReport(bool OpenInNewWindow)
        {
            ReminderCollection reminderView = new ReminderCollection(true);
            TelreRo.VehicleMaintenance.Reports.RemindersReport RemindersReport =
                        new RemindersReport();

            // This view names its vehicle column VEHICLE_ID, so that name is passed to
            // getFilterText rather than VEHICLEID.
            string filterText = this.getFilterText("VEHICLE_ID");
            if (string.IsNullOrEmpty(filterText))
            {
                filterText = "VEHICLESTATUS = 1";
            }
            else
            {
                filterText += " AND VEHICLESTATUS = 1";
            }
            reminderView.Filter = filterText;
            
            RemindersReport.PageBreak = this.PageBreak;
            RemindersReport.DataSource = reminderView.DefaultView;

            previewReport(OpenInNewWindow, RemindersReport);
        }

        /// <summary>
        /// Asks for a date range, defaulting to the last three months. If the dialog is cancelled,
        /// nothing is built and the dialog is only disposed. On OK it queries the service expense
        /// summary for completions in the range, plus the chosen vehicle if any, then binds the
        /// result and previews it.
        /// </summary>
        private void loadServiceHistoryReport(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(false);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Lets pending window messages run, so the area behind the closed dialog repaints
                // before the query blocks the UI thread.
                Application.DoEvents();
                try
                {
                    // The finally block restores the cursor even when the query or the report
                    // build throws.
                    Cursor.Current = Cursors.WaitCursor;

                    ServiceAndExpenseSummary xtraReport =
                        new ServiceAndExpenseSummary();


                    TelreRo.VehicleManager.BLL.SERVICEEXPENSESUMMARY serviceExpenseSummary =
                        new TelreRo.VehicleManager.BLL.SERVICEEXPENSESUMMARY();

                    // dOOdads Between needs both begin and end values as well as the Between
                    // operator. The And conjunction joins this condition with the optional vehicle
                    // condition below.
                    serviceExpenseSummary.Where.COMPLETION_DATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    serviceExpenseSummary.Where.COMPLETION_DATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    serviceExpenseSummary.Where.COMPLETION_DATE.Operator = WhereParameter.Operand.Between;
                    serviceExpenseSummary.Where.COMPLETION_DATE.Conjuction = WhereParameter.Conj.And;

                    // With the vehicle filter at -1 the vehicle condition is left unset, so every
                    // vehicle in the date range is included.
                    if (SelectedVehicleID != -1)
                    {
                        serviceExpenseSummary.Where.VEHICLEID.Value = SelectedVehicleID;
                        serviceExpenseSummary.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        serviceExpenseSummary.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
                    }

                    // Runs the select built from the Where parameters that were set above.
                    serviceExpenseSummary.Query.Load();

                    // The page-break choice is set before the data source, while the report is
                    // being set up and before its document is created in previewReport.
                    xtraReport.PageBreak = this.PageBreak;
                    xtraReport.DataSource = serviceExpenseSummary.DefaultView;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Same flow as the service summary (date dialog, COMPLETION_DATE range, optional vehicle),
        /// but it reads individual service and expense rows from SERVICEEXPENSEVIEW into the detail
        /// report.
        /// </summary>
        private void loadServiceExpenseDetailReport(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(false);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ServiceAndExpenseDetail xtraReport =
                        new ServiceAndExpenseDetail();

                    TelreRo.VehicleManager.BLL.SERVICEEXPENSEVIEW serviceHistory =
                        new TelreRo.VehicleManager.BLL.SERVICEEXPENSEVIEW();

                    serviceHistory.Where.COMPLETION_DATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    serviceHistory.Where.COMPLETION_DATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    serviceHistory.Where.COMPLETION_DATE.Operator = WhereParameter.Operand.Between;
                    serviceHistory.Where.COMPLETION_DATE.Conjuction = WhereParameter.Conj.And;

                    if (SelectedVehicleID != -1)
                    {
                        serviceHistory.Where.VEHICLEID.Value = SelectedVehicleID;
                        serviceHistory.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        serviceHistory.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
                    }

                    serviceHistory.Query.Load();

                    xtraReport.PageBreak = this.PageBreak;
                    xtraReport.DataSource = serviceHistory.DefaultView;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Loads every vendor with no vehicle or date filter and sorts the view by company name
        /// before binding.
        /// </summary>
        private void loadVendorAddressListReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleMaintenance.Reports.VendorList xtraReport =
                new VendorList();

            TelreRo.VehicleManager.BLL.VENDOR vendorList =
                new TelreRo.VehicleManager.BLL.VENDOR();
            vendorList.LoadAll();
            vendorList.Sort = "COMPANYNAME";

            xtraReport.DataSource = vendorList.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// Loads every contact, sorted by last name; the vehicle filter plays no part here.
        /// </summary>
        private void loadVendorContactsReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleMaintenance.Reports.ContactsListReport xtraReport =
                new TelreRo.VehicleMaintenance.Reports.ContactsListReport();

            TelreRo.VehicleManager.BLL.CONTACTVIEW contactsList =
                new TelreRo.VehicleManager.BLL.CONTACTVIEW();
            
            contactsList.LoadAll();
            contactsList.Sort = "LASTNAME";

            xtraReport.DataSource = contactsList.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// After loading and sorting by part name, it adds a subtotal column and fills in missing
        /// vendor names on the loaded table. Both steps must run before the view is bound, or the
        /// report sees the raw rows.
        /// </summary>
        private void loadPartsListReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleMaintenance.Reports.PartsListReport partsListReport = 
                new TelreRo.VehicleMaintenance.Reports.PartsListReport();

            TelreRo.VehicleManager.BLL.PARTSVIEW partsList = 
                new TelreRo.VehicleManager.BLL.PARTSVIEW();
            partsList.LoadAll();
            partsList.Sort = "PARTNAME";
            partsList.AddSubTotalColumn();
            partsList.SetMissingVendorName();

            partsListReport.DataSource = partsList.DefaultView;

            previewReport(OpenInNewWindow, partsListReport);
        }

        /// <summary>
        /// The query keeps parts with STATUS = 1. The vehicle choice is then applied in memory as a
        /// view filter on VEHICLEID; the empty string from getFilterText for all vehicles leaves
        /// the view unfiltered. Rows are sorted by vehicle description.
        /// </summary>
        private void loadPartsListByVehicleReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleMaintenance.Reports.PartsListByVehicleReport partsListReport =
                new TelreRo.VehicleMaintenance.Reports.PartsListByVehicleReport();

            TelreRo.VehicleManager.BLL.PARTSBYVEHICLEVIEW partsList =
                new TelreRo.VehicleManager.BLL.PARTSBYVEHICLEVIEW();
            partsList.Where.STATUS.Value = 1;
            partsList.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            partsList.Query.Load();
            partsList.Sort = "VEHICLEDESCRIPTION";

            partsListReport.PageBreak = this.PageBreak;

            partsList.Filter = this.getFilterText("VEHICLEID");
            partsListReport.DataSource = partsList.DefaultView;

            previewReport(OpenInNewWindow, partsListReport);
        }

        /// <summary>
        /// Queries active vehicles (STATUS equal to the string "Active" in this view) and, if one
        /// is chosen, only that vehicle, then sorts by model year. Page break is not applied to
        /// this report.
        /// </summary>
        private void loadVehicleListReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW vehicleList =
                new TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW();

            vehicleList.Where.STATUS.Value = "Active";
            vehicleList.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            vehicleList.Where.STATUS.Conjuction = WhereParameter.Conj.And;

            if (SelectedVehicleID != -1)
            {
                vehicleList.Where.VEHICLEID.Value = SelectedVehicleID;
                vehicleList.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                vehicleList.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;                
            }

            vehicleList.Query.Load();
            vehicleList.DefaultView.Sort = "MODELYEAR";

            TelreRo.VehicleMaintenance.Reports.VehicleListReport2 xtraReport =
                new TelreRo.VehicleMaintenance.Reports.VehicleListReport2();

            xtraReport.DataSource = vehicleList.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// Same active-vehicle query and model-year sort as the vehicle list, bound to the
        /// specification report with the page-break setting.
        /// </summary>
        private void loadVehicleSpecificationsReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW vehicleList =
                new TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW();

            vehicleList.Where.STATUS.Value = "Active";
            vehicleList.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            vehicleList.Where.STATUS.Conjuction = WhereParameter.Conj.And;

            if (SelectedVehicleID != -1)
            {
                vehicleList.Where.VEHICLEID.Value = SelectedVehicleID;
                vehicleList.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                vehicleList.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
            }

            vehicleList.Query.Load();
            vehicleList.DefaultView.Sort = "MODELYEAR";

            TelreRo.VehicleMaintenance.Reports.VehicleSpecReport xtraReport =
                new TelreRo.VehicleMaintenance.Reports.VehicleSpecReport();

            xtraReport.PageBreak = this.PageBreak;
            xtraReport.DataSource = vehicleList.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// Same active-vehicle query, sorted by vehicle number then model year, for the report
        /// grouped by type.
        /// </summary>
        private void loadVehiclesByTypeReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW vehicleList =
                new TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW();

            vehicleList.Where.STATUS.Value = "Active";
            vehicleList.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            vehicleList.Where.STATUS.Conjuction = WhereParameter.Conj.And;

            if (SelectedVehicleID != -1)
            {
                vehicleList.Where.VEHICLEID.Value = SelectedVehicleID;
                vehicleList.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                vehicleList.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
            }

            vehicleList.Query.Load();
            vehicleList.DefaultView.Sort = "VEHICLENUMBER, MODELYEAR";

            TelreRo.VehicleMaintenance.Reports.VehicleListReportProByType xtraReport =
                new TelreRo.VehicleMaintenance.Reports.VehicleListReportProByType();

            xtraReport.PageBreak = this.PageBreak;
            xtraReport.DataSource = vehicleList.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// Same query and sort as the by-type report, bound to the report grouped by department.
        /// </summary>
        private void loadVehiclesByDepartmentReport(bool OpenInNewWindow)
        {
            TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW vehicleList =
                new TelreRo.VehicleManager.BLL.VEHICLEDRIVERVIEW();

            vehicleList.Where.STATUS.Value = "Active";
            vehicleList.Where.STATUS.Operator = WhereParameter.Operand.Equal;
            vehicleList.Where.STATUS.Conjuction = WhereParameter.Conj.And;

            if (SelectedVehicleID != -1)
            {
                vehicleList.Where.VEHICLEID.Value = SelectedVehicleID;
                vehicleList.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                vehicleList.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
            }

            vehicleList.Query.Load();
            vehicleList.DefaultView.Sort = "VEHICLENUMBER, MODELYEAR";

            TelreRo.VehicleMaintenance.Reports.VehicleListReportProByDepartment xtraReport =
                new TelreRo.VehicleMaintenance.Reports.VehicleListReportProByDepartment();

            xtraReport.PageBreak = this.PageBreak;
            xtraReport.DataSource = vehicleList.DefaultView;

            previewReport(OpenInNewWindow, xtraReport);
        }

        /// <summary>
        /// Asks for a future date range, defaulting to the next 30 days; only its end date is used.
        /// Schedules come from the SERVICESCHEDULES stored procedure, are sorted by next due date
        /// and are filtered in memory to active vehicles due on or before that end date.
        /// </summary>
        private void loadServiceSchedulesReport(bool OpenInNewWindow)
        {
            string filterText = string.Empty;
            SelectDateRangeForm dlg = new SelectDateRangeForm(false);
            dlg.RangeType = DateRangeType.Future; 
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Next30Days);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ScheduledServiceReport xtraReport =
                        new ScheduledServiceReport();

                    TelreRo.VehicleManager.BLL.SERVICESCHEDULE serviceSchedules =
                        new TelreRo.VehicleManager.BLL.SERVICESCHEDULE();

                    serviceSchedules.FillFromStoredProcedure("SERVICESCHEDULES");
                    serviceSchedules.Sort = "NEXTDUEDATE";

                    // Builds "NextDueDate <= '<end>' AND VEHICLESTATUS = 1 AND (VEHICLE_ID = 12)"
                    // for vehicle 12. With all vehicles, getFilterText returns "" and the text
                    // ends in " AND ()", which the Replace below removes.
                    filterText = "NextDueDate <= '" + dlg.dateTimePickerEnd.Value.ToString() + "' AND VEHICLESTATUS = 1";
                    filterText += " AND (";
                    filterText += this.getFilterText("VEHICLE_ID");
                    filterText += ")";
                    serviceSchedules.Filter = filterText.Replace(" AND ()", string.Empty);

                    xtraReport.PageBreak = this.PageBreak;
                    xtraReport.DataSource = serviceSchedules.DefaultView;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// The dialog is built with true, so it also gives an odometer unit. The static
        /// FuelEfficiencyCalculator.DistanceUnit is set from that unit before any data is
        /// processed. The query keeps fill-ups in the date range recorded in that unit, plus the
        /// chosen vehicle if any. Partial fill-ups are then adjusted and an efficiency column is
        /// added before binding.
        /// </summary>
        private void loadFuelLogReport(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(true);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // This is shared static state, so the unit chosen in the most recent fuel
                    // report stays in effect for later calculations.
                    VehicleMaintenance.BusinessLogic.FuelEfficiencyCalculator.DistanceUnit =
                        new UnitOfMeasure("Odometer", dlg.SelectedOdometerUnitDescription);

                    TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW fuelLogData =
                        new TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW();

                    fuelLogData.Where.FILLUPDATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    fuelLogData.Where.FILLUPDATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    fuelLogData.Where.FILLUPDATE.Operator = WhereParameter.Operand.Between;
                    fuelLogData.Where.FILLUPDATE.Conjuction = WhereParameter.Conj.And;

                    fuelLogData.Where.ODOMETERUNIT.Value = dlg.SelectedOdometerUnitDescription;
                    fuelLogData.Where.ODOMETERUNIT.Operator = WhereParameter.Operand.Equal;
                    fuelLogData.Where.ODOMETERUNIT.Conjuction = WhereParameter.Conj.And;

                    if (SelectedVehicleID != -1)
                    {
                        fuelLogData.Where.VEHICLEID.Value = SelectedVehicleID;
                        fuelLogData.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        fuelLogData.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;                        
                    }

                    fuelLogData.Query.Load();

                    // Runs before the efficiency column is added, because that calculation reads
                    // the partial-fill carry-over columns named below.
                    fuelLogData.UpdateForPartialFillUps();

                    // Adds FUELEFFICIENCY to the underlying table, computed from the odometer
                    // change, the volume, the two partial-fill carry-over columns and the
                    // complete-fill-up flag.
                    VMUtilities.AddFuelEfficiencyColumnToDataTable(
                        fuelLogData.DefaultView.Table,
                        "FUELEFFICIENCY",
                        "ODOMETERCHANGE",
                        "VOLUME",
                        "PartialFillCarryOverOdometerChange",
                        "PartialFillCarryOverVolume",
                        "ISCOMPLETEFILLUP");

                    TelreRo.VehicleMaintenance.Reports.FuelLogReport xtraReport =
                        new TelreRo.VehicleMaintenance.Reports.FuelLogReport();

                    // The report is bound to the DataTable and named by its TableName in
                    // DataMember, rather than to the view as the other reports are.
                    xtraReport.DataSource = fuelLogData.DefaultView.Table;
                    xtraReport.DataMember = fuelLogData.DefaultView.Table.TableName;
                    xtraReport.ReportHeaderDateRange = dlg.SelectedDateRangeText;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Same date, unit and vehicle query as the fuel log details. Instead of adding an
        /// efficiency column it calls RemovePartialFillIfLast, then sets the sort to vehicle number
        /// then fill-up date before binding the table.
        /// </summary>
        private void loadFuelLogSummaryByVehicle(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(true);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    VehicleMaintenance.BusinessLogic.FuelEfficiencyCalculator.DistanceUnit =
                        new UnitOfMeasure("Odometer", dlg.SelectedOdometerUnitDescription);

                    TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW fuelLogData =
                        new TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW();

                    fuelLogData.Where.FILLUPDATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    fuelLogData.Where.FILLUPDATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    fuelLogData.Where.FILLUPDATE.Operator = WhereParameter.Operand.Between;
                    fuelLogData.Where.FILLUPDATE.Conjuction = WhereParameter.Conj.And;

                    fuelLogData.Where.ODOMETERUNIT.Value = dlg.SelectedOdometerUnitDescription;
                    fuelLogData.Where.ODOMETERUNIT.Operator = WhereParameter.Operand.Equal;
                    fuelLogData.Where.ODOMETERUNIT.Conjuction = WhereParameter.Conj.And;

                    if (SelectedVehicleID != -1)
                    {
                        fuelLogData.Where.VEHICLEID.Value = SelectedVehicleID;
                        fuelLogData.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        fuelLogData.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
                    }

                    fuelLogData.Query.Load();

                    fuelLogData.RemovePartialFillIfLast();
                    fuelLogData.Sort = "VEHICLENUMBER, FILLUPDATE";

                    TelreRo.VehicleMaintenance.Reports.FuelLogSummaryByVehicle xtraReport =
                        new TelreRo.VehicleMaintenance.Reports.FuelLogSummaryByVehicle();

                    xtraReport.DataSource = fuelLogData.DefaultView.Table;
                    xtraReport.DataMember = fuelLogData.DefaultView.Table.TableName;
                    xtraReport.ReportHeaderDateRange = dlg.SelectedDateRangeText;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Same query and preparation as the summary by vehicle. In addition it calls
        /// SetMissingDriverName on the loaded data before binding, which the report grouped by
        /// driver uses.
        /// </summary>
        private void loadFuelLogSummaryByDriver(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(true);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    VehicleMaintenance.BusinessLogic.FuelEfficiencyCalculator.DistanceUnit =
                        new UnitOfMeasure("Odometer", dlg.SelectedOdometerUnitDescription);

                    TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW fuelLogData =
                        new TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW();

                    fuelLogData.Where.FILLUPDATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    fuelLogData.Where.FILLUPDATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    fuelLogData.Where.FILLUPDATE.Operator = WhereParameter.Operand.Between;
                    fuelLogData.Where.FILLUPDATE.Conjuction = WhereParameter.Conj.And;

                    fuelLogData.Where.ODOMETERUNIT.Value = dlg.SelectedOdometerUnitDescription;
                    fuelLogData.Where.ODOMETERUNIT.Operator = WhereParameter.Operand.Equal;
                    fuelLogData.Where.ODOMETERUNIT.Conjuction = WhereParameter.Conj.And;

                    if (SelectedVehicleID != -1)
                    {
                        fuelLogData.Where.VEHICLEID.Value = SelectedVehicleID;
                        fuelLogData.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        fuelLogData.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
                    }

                    fuelLogData.Query.Load();

                    fuelLogData.RemovePartialFillIfLast();
                    fuelLogData.Sort = "VEHICLENUMBER, FILLUPDATE";

                    TelreRo.VehicleMaintenance.Reports.FuelLogSummaryByDriver xtraReport =
                        new TelreRo.VehicleMaintenance.Reports.FuelLogSummaryByDriver();

                    fuelLogData.SetMissingDriverName();

                    xtraReport.DataSource = fuelLogData.DefaultView.Table;
                    xtraReport.DataMember = fuelLogData.DefaultView.Table.TableName;
                    xtraReport.ReportHeaderDateRange = dlg.SelectedDateRangeText;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Same date, unit and vehicle query, followed by RemovePartialFillIfLast. No sort is set
        /// before the table is bound to the state and type summary.
        /// </summary>
        private void loadFuelLogSummaryByStateReport(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(true);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    VehicleMaintenance.BusinessLogic.FuelEfficiencyCalculator.DistanceUnit =
                        new UnitOfMeasure("Odometer", dlg.SelectedOdometerUnitDescription);

                    TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW fuelLogData =
                        new TelreRo.VehicleManager.BLL.FUELLOGDATAVIEW();

                    fuelLogData.Where.FILLUPDATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    fuelLogData.Where.FILLUPDATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    fuelLogData.Where.FILLUPDATE.Operator = WhereParameter.Operand.Between;
                    fuelLogData.Where.FILLUPDATE.Conjuction = WhereParameter.Conj.And;

                    fuelLogData.Where.ODOMETERUNIT.Value = dlg.SelectedOdometerUnitDescription;
                    fuelLogData.Where.ODOMETERUNIT.Operator = WhereParameter.Operand.Equal;
                    fuelLogData.Where.ODOMETERUNIT.Conjuction = WhereParameter.Conj.And;

                    if (SelectedVehicleID != -1)
                    {
                        fuelLogData.Where.VEHICLEID.Value = SelectedVehicleID;
                        fuelLogData.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        fuelLogData.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
                    }

                    fuelLogData.Query.Load();
                    fuelLogData.RemovePartialFillIfLast();

                    TelreRo.VehicleMaintenance.Reports.FuelLogSummaryByStateAndType xtraReport =
                        new TelreRo.VehicleMaintenance.Reports.FuelLogSummaryByStateAndType();

                    xtraReport.DataSource = fuelLogData.DefaultView.Table;
                    xtraReport.DataMember = fuelLogData.DefaultView.Table.TableName;
                    xtraReport.ReportHeaderDateRange = dlg.SelectedDateRangeText;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Runs without a date dialog: it loads every renewal row, then filters in memory to active
        /// vehicles and the chosen vehicle, in the same way as the reminders report. Rows are
        /// sorted by earliest renewal, then license date, then insurance due date.
        /// </summary>
        private void loadLicenseAndInsuranceReport(bool OpenInNewWindow)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                TelreRo.VehicleMaintenance.Reports.LicenseInsuranceRenewalReport xtraReport =
                    new TelreRo.VehicleMaintenance.Reports.LicenseInsuranceRenewalReport();

                TelreRo.VehicleManager.BLL.LICENSEINSURANCERENEWAL licenseInsuranceRenewal =
                    new TelreRo.VehicleManager.BLL.LICENSEINSURANCERENEWAL();

                licenseInsuranceRenewal.LoadAll();

                string filterText = this.getFilterText("VEHICLEID");
                if (string.IsNullOrEmpty(filterText))
                {
                    filterText = "VEHICLESTATUS = 1";
                }
                else
                {
                    filterText += " AND VEHICLESTATUS = 1";
                }

                licenseInsuranceRenewal.Filter = filterText;
                licenseInsuranceRenewal.Sort = "EARLIESTRENEWAL ASC, LICENSERENEWALDATE ASC, INSURANCEDUEDATE ASC";

                xtraReport.DataSource = licenseInsuranceRenewal.DefaultView;

                previewReport(OpenInNewWindow, xtraReport);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Like the fuel reports it asks for a date range and an odometer unit and sets the shared
        /// DistanceUnit. It also keeps only active vehicles (VEHICLESTATUS = 1) in the query
        /// itself, rather than in a view filter.
        /// </summary>
        private void loadVehicleUsageSummary(bool OpenInNewWindow)
        {
            SelectDateRangeForm dlg = new SelectDateRangeForm(true);
            dlg.SelectedDateRange = new DateRange(ReportDateRange.Last3Months);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    VehicleMaintenance.BusinessLogic.FuelEfficiencyCalculator.DistanceUnit =
                        new UnitOfMeasure("Odometer", dlg.SelectedOdometerUnitDescription);

                    TelreRo.VehicleManager.BLL.FUELLOGBUSINESSPERSONALSUMMARY fuelLogBusinessPersonalSummary =
                        new TelreRo.VehicleManager.BLL.FUELLOGBUSINESSPERSONALSUMMARY();

                    fuelLogBusinessPersonalSummary.Where.FILLUPDATE.BetweenBeginValue = dlg.dateTimePickerBegin.Value;
                    fuelLogBusinessPersonalSummary.Where.FILLUPDATE.BetweenEndValue = dlg.dateTimePickerEnd.Value;
                    fuelLogBusinessPersonalSummary.Where.FILLUPDATE.Operator = WhereParameter.Operand.Between;
                    fuelLogBusinessPersonalSummary.Where.FILLUPDATE.Conjuction = WhereParameter.Conj.And;

                    fuelLogBusinessPersonalSummary.Where.ODOMETERUNIT.Value = dlg.SelectedOdometerUnitDescription;
                    fuelLogBusinessPersonalSummary.Where.ODOMETERUNIT.Operator = WhereParameter.Operand.Equal;
                    fuelLogBusinessPersonalSummary.Where.ODOMETERUNIT.Conjuction = WhereParameter.Conj.And;

                    fuelLogBusinessPersonalSummary.Where.VEHICLESTATUS.Value = 1;
                    fuelLogBusinessPersonalSummary.Where.VEHICLESTATUS.Operator = WhereParameter.Operand.Equal;
                    fuelLogBusinessPersonalSummary.Where.VEHICLESTATUS.Conjuction = WhereParameter.Conj.And;
                   
                    if (SelectedVehicleID != -1)
                    {
                        fuelLogBusinessPersonalSummary.Where.VEHICLEID.Value = SelectedVehicleID;
                        fuelLogBusinessPersonalSummary.Where.VEHICLEID.Operator = WhereParameter.Operand.Equal;
                        fuelLogBusinessPersonalSummary.Where.VEHICLEID.Conjuction = WhereParameter.Conj.And;
                    }

                    fuelLogBusinessPersonalSummary.Query.Load();

                    TelreRo.VehicleMaintenance.Reports.FuelLogBusinessPersonalSummary xtraReport =
                        new TelreRo.VehicleMaintenance.Reports.FuelLogBusinessPersonalSummary();

                    xtraReport.DataSource = fuelLogBusinessPersonalSummary.DefaultView.Table;
                    xtraReport.DataMember = fuelLogBusinessPersonalSummary.DefaultView.Table.TableName;
                    xtraReport.ReportHeaderDateRange = dlg.SelectedDateRangeText;

                    previewReport(OpenInNewWindow, xtraReport);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Returns "" when all vehicles are selected, otherwise "&lt;field&gt; = &lt;id&gt;". For
        /// example, ("VEHICLEID") with vehicle 7 gives "VEHICLEID = 7". The column name is passed
        /// in because the views name it differently.
        /// </summary>
        private string getFilterText(string VehicleFieldName)
        {
            string filter = string.Empty;
            if (SelectedVehicleID != -1)
            {
                filter += VehicleFieldName + " = " + SelectedVehicleID.ToString();
            }

            return filter;
        }

        /// <summary>
        /// First binds the report's printing system to the embedded control, so the embedded
        /// preview shows this report. It then applies the saved paper kind and the report's default
        /// page size, fits the controls to the width, hooks page-setting changes, runs the
        /// Parameters command and creates the document. With OpenInNewWindow, a ReportPrintTool
        /// also shows the same report in a modal dialog, and the tool is disposed when the dialog
        /// closes.
        /// </summary>
        private void previewReport(bool OpenInNewWindow, TelreRoReport report)
        {
            printControl1.PrintingSystem = report.PrintingSystem;

            // The paper kind comes from application settings, which
            // PrintingSystem_PageSettingsChanged updates, so each report opens on the last paper
            // the user chose.
            report.PaperKind = TelreRo.Common.AppSettings.Default.DefaultPaperKind;
            report.PageHeight = report.DefaultPageHeight;
            report.PageWidth = report.DefaultPageWidth;
            // Runs after the page height and width are set, so the controls are sized against the
            // current page.
            report.SizeControlsToFitWidth();
            this.printControl1.PrintingSystem.PageSettingsChanged += new EventHandler(PrintingSystem_PageSettingsChanged);
            this.printControl1.PrintingSystem.ExecCommand(PrintingSystemCommand.Parameters, new object[] { true });
            // In the DevExpress API the true argument builds pages in the background, so the
            // embedded preview can show early pages while the rest are generated.
            report.CreateDocument(true);

            if (OpenInNewWindow)
            {
                using( ReportPrintTool pt = new ReportPrintTool(report, false))
                {
                    // Lets the standalone preview keep its layout only when
                    // RegistryWritePermissions found the DevExpress key writable.
                    pt.PreviewForm.SaveState = saveReportState;
                    // Builds the document again without background building before
                    // ShowPreviewDialog, so the dialog opens on a finished document.
                    pt.Report.CreateDocument(false);
                    pt.ShowPreviewDialog();
                }                
            }           
        }

        /// <summary>
        /// Loads every report record, hides five names through a view filter, sorts by name and
        /// binds the list with REPORTNAME shown and REPORTID as the value. The data source is
        /// cleared first, so the member names are set against no source. ClearSelected leaves
        /// nothing chosen, so nothing is built until the user picks a report.
        /// </summary>
        private void loadReportList()
        {
            TelreRo.Common.BLL.Reports reportCollection =
                new TelreRo.Common.BLL.Reports(TelreRo.Common.DAL.TelreRoDatabase.ConnectionString);
            reportCollection.LoadAll();

            // The names listed here are not shown in the list, so the user cannot pick those
            // reports from it.
            reportCollection.Filter = "REPORTNAME <> 'Fuel Log Summary by State/Province' AND REPORTNAME <> 'Vehicles by Type' AND REPORTNAME <> 'Vehicles by Department' AND REPORTNAME <> 'Fuel Log Summary by Driver' AND REPORTNAME <> 'Personnel List'";
            reportCollection.Sort = "REPORTNAME";

            try
            {
                loadingListView = true;
                this.kryptonListBoxReports.BeginUpdate();
                this.kryptonListBoxReports.DataSource = null;
                this.kryptonListBoxReports.DisplayMember = "REPORTNAME";
                this.kryptonListBoxReports.ValueMember = "REPORTID";
                this.kryptonListBoxReports.DataSource = reportCollection.DefaultView;                
                this.kryptonListBoxReports.ClearSelected();
            }
            finally
            {
                // Always ends the update and clears the flag, even if the binding throws;
                // otherwise the list would stop redrawing and its selections would be ignored.
                this.kryptonListBoxReports.EndUpdate();
                this.kryptonListBoxReports.Refresh();
                loadingListView = false;
            }
        }

        private void loadDepartmentCombo()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                loadingFilterField = true;
                this.kryptonComboBoxDepartments.BeginUpdate();

                TelreRo.VehicleManager.BLL.PickListValues pickListValues =
                    new TelreRo.VehicleManager.BLL.PickListValues();
                pickListValues.LoadDepartments();

                // Add *All Departments* row
                System.Data.DataRow row = pickListValues.DefaultView.Table.NewRow();
                row["DisplayText"] = "*All Departments*";
                row["PickListValueID"] = -1;
                pickListValues.DefaultView.Table.Rows.Add(row);

                pickListValues.Sort = "DisplayText ASC";

                this.kryptonComboBoxDepartments.DisplayMember = "DisplayText";
                this.kryptonComboBoxDepartments.ValueMember = "PickListValueID";
                this.kryptonComboBoxDepartments.DataSource = pickListValues.DefaultView;
            }
            finally
            {
                this.kryptonComboBoxDepartments.EndUpdate();
                loadingFilterField = false;
                Cursor.Current = Cursors.Default;
            }
        }

        private void loadTypesCombo()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                loadingFilterField = true;
                this.kryptonComboBoxTypes.BeginUpdate();

                TelreRo.VehicleManager.BLL.PickListValues pickListValues =
                    new TelreRo.VehicleManager.BLL.PickListValues();
                pickListValues.LoadVehicleTypes();

                // Add *All Types* row
                System.Data.DataRow row = pickListValues.DefaultView.Table.NewRow();
                row["DisplayText"] = "*All Types*";
                row["PickListValueID"] = -1;
                pickListValues.DefaultView.Table.Rows.Add(row);

                pickListValues.Sort = "DisplayText ASC";

                this.kryptonComboBoxTypes.DisplayMember = "DisplayText";
                this.kryptonComboBoxTypes.ValueMember = "PickListValueID";
                this.kryptonComboBoxTypes.DataSource = pickListValues.DefaultView;
            }
            finally
            {
                this.kryptonComboBoxTypes.EndUpdate();
                loadingFilterField = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Queries vehicles with STATUS = 1, fetching only the description and ID columns, and adds
        /// an *All Vehicles* row with ID -1. It sorts by description and rebinds the combo. It runs
        /// when the form is shown and after each VehicleView event, with loadingFilterField set for
        /// the whole rebind.
        /// </summary>
        private void loadVehicleListCombo()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                loadingFilterField = true;
                this.kryptonComboBoxVehicle.BeginUpdate();

                TelreRo.VehicleManager.BLL.VEHICLES vehicleCollection =
                    new TelreRo.VehicleManager.BLL.VEHICLES();
                vehicleCollection.Where.STATUS.Value = 1;
                vehicleCollection.Where.STATUS.Operator = WhereParameter.Operand.Equal;
                // AddResultColumn limits the select to these two columns, which are all that the
                // combo's DisplayMember, ValueMember and the added row use.
                vehicleCollection.Query.AddResultColumn("LONGVEHICLEDESCRIPTION");
                vehicleCollection.Query.AddResultColumn("VEHICLEID");
                vehicleCollection.Query.Load();

                // Add *All Vehicles* row
                System.Data.DataRow row = vehicleCollection.DefaultView.Table.NewRow();
                row["LONGVEHICLEDESCRIPTION"] = "*All Vehicles*";
                // -1 is the sentinel checked by SelectedVehicleID and getFilterText. A real
                // vehicle using this ID would be treated as "all vehicles".
                row["VEHICLEID"] = -1;
                vehicleCollection.DefaultView.Table.Rows.Add(row);

                vehicleCollection.Sort = "LONGVEHICLEDESCRIPTION ASC";

                this.kryptonComboBoxVehicle.DisplayMember = "LONGVEHICLEDESCRIPTION";
                this.kryptonComboBoxVehicle.ValueMember = "VEHICLEID";
                this.kryptonComboBoxVehicle.DataSource = vehicleCollection.DefaultView;
            }
            finally
            {
                // The finally block ends the update and clears the flag even if the query fails,
                // so later user selections still rebuild reports.
                this.kryptonComboBoxVehicle.EndUpdate();
                loadingFilterField = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Chooses the loader by the selected report's display text, which must match a case label
        /// exactly. With no selection, or a name with no matching case, nothing runs and the print
        /// control keeps whatever it showed before. The OpenInNewWindow flag is passed through to
        /// the loader unchanged.
        /// </summary>
        private void loadSelectedReport(bool OpenInNewWindow)
        {
            switch (kryptonListBoxReports.ListBox.Text)
            {
                case "Vehicle List":
                    this.loadVehicleListReport(OpenInNewWindow);
                    break;

                case "Vehicle Information":
                    this.loadVehicleSpecificationsReport(OpenInNewWindow);
                    break;

                case "Vehicles by Type":
                    this.loadVehiclesByTypeReport(OpenInNewWindow);
                    break;

                case "Vehicles by Department":
                    this.loadVehiclesByDepartmentReport(OpenInNewWindow);
                    break;

                case "Fuel Log Details":
                    this.loadFuelLogReport(OpenInNewWindow);
                    break;

                case "Fuel Log Summary by Vehicle":
                    this.loadFuelLogSummaryByVehicle(OpenInNewWindow);
                    break;

                case "Fuel Log Summary by Driver":
                    this.loadFuelLogSummaryByDriver(OpenInNewWindow);
                    break;

                case "Fuel Log Summary by State/Province":
                    this.loadFuelLogSummaryByStateReport(OpenInNewWindow);
                    break;

                case "Service and Expense Summary":
                    this.loadServiceHistoryReport(OpenInNewWindow);
                    break;

                case "Service and Expense Detail":
                    this.loadServiceExpenseDetailReport(OpenInNewWindow);
                    break;

                case "Service Reminders":
                    this.loadServiceRemindersReport(OpenInNewWindow);
                    break;

                case "Service Schedules":
                    this.loadServiceSchedulesReport(OpenInNewWindow);
                    break;

                case "License and Insurance":
                    this.loadLicenseAndInsuranceReport(OpenInNewWindow);
                    break;

                case "Vehicle Usage Summary":
                    this.loadVehicleUsageSummary(OpenInNewWindow);
                    break;

                case "Personnel List":
                    this.loadPersonnelListReport(OpenInNewWindow);
                    break;

                case "Parts List (Master)":
                    this.loadPartsListReport(OpenInNewWindow);
                    break;

                case "Parts List (grouped by vehicle)":
                    this.loadPartsListByVehicleReport(OpenInNewWindow);
                    break;

                case "Vendor Addresses":
                    this.loadVendorAddressListReport(OpenInNewWindow);
                    break;

                case "Vendor Contacts":
                    this.loadVendorContactsReport(OpenInNewWindow);
                    break;
            }
        }
    
        #endregion
    }
}
