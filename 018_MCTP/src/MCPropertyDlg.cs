/*
 * Provides the base settings dialog that the trading host calls through COM. When the host asks
 * for default or shown properties, it first links a plugin controller that is shared by every
 * instance. It then either makes sure the host holds a TraderAdditionalParams object, or opens
 * TraderAdditionalParamsForm and writes the edited parameters back to the host. Derived dialogs
 * set CLSID_, which the info interface reports.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ATPluginInterface;
using Kway;
using System.IO;
using System.Runtime.InteropServices;

namespace MCTP
{
    [ComVisible(true)]
    public class MCPropertyDlg : MTPA_ITradingPluginPropertiesWindow2, MTPA_ITradingPluginInfo, MTPA_ITradingPluginPropertiesWindow
    {
        /// <summary>
        /// Only the first call creates the controller; later calls with a different plugin are
        /// ignored.
        /// </summary>
        public static void InitializePlugin(MTPA_ITradingPlugin plungin)
        {
            if (Plugin_ == null)
            {
                Plugin_ = new PluginControl(plungin);
            }
        }

        /// <summary>
        /// This is static, so all dialog instances share one controller, whether it came from this
        /// public method or from the host-based overload.
        /// </summary>
        private static PluginControl Plugin_ = null;
        private string CommonRegKey_;
        private string Caption_;
        public string CLSID_;
        private Icon AppIcon_;

        /// <summary>
        /// Appends a timestamped line to a daily file named ShowWindows followed by the year and
        /// the two-digit month and day. It creates the folder if it is missing and ignores any I/O
        /// error.
        /// </summary>
        public static void Writelog(string message)
        {
            try
            {
                string Path = @"C:\BaseImp\";
                DateTime dtNow = DateTime.Now;
                string fileName = String.Format(@"{0}ShowWindows{1}{2:00}{3:00}.log",
                    Path, dtNow.Year, dtNow.Month, dtNow.Day);

                string data = dtNow.Date.ToShortDateString() + " " + dtNow.TimeOfDay + " 訊息:" + message;

                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }

                using (StreamWriter sw = new StreamWriter(fileName, true))
                {
                    sw.WriteLine(data);
                }

            }
            catch (Exception)
            {
            }
        }
        LayoutType FrmLayout_ = LayoutType.Keybord4;

        bool isOEM = false;
        /// <summary>
        /// This overload leaves FrmLayout_ at Keybord4 and isOEM false.
        /// </summary>
        public MCPropertyDlg(string commonRegKey, Icon icon, string caption)
        { 
            CommonRegKey_ = commonRegKey;
            AppIcon_ = icon;
            Caption_ = caption;
        }
        public MCPropertyDlg(string commonRegKey, Icon icon, string caption,LayoutType frmLayout)
        {
            CommonRegKey_ = commonRegKey;
            AppIcon_ = icon;
            Caption_ = caption;
            FrmLayout_ = frmLayout;
            // Any layout other than Keybord4 or Keybord2 counts as OEM, which changes how the form
            // lays itself out.
            if (FrmLayout_ != LayoutType.Keybord4 && FrmLayout_ != LayoutType.Keybord2)
                isOEM = true;
        }

        private void InitializePlugin(MTPA_HOST_ITradingPlugin host)
        {
            if (Plugin_ == null)
            {
                Plugin_ = new PluginControl(host.Plugin as MTPA_ITradingPlugin);
            }
        }

        #region MTPA_ITradingPluginPropertiesWindow2
        /// <summary>
        /// The older interface accepts the call without doing anything and reports success.
        /// </summary>
        bool MTPA_ITradingPluginPropertiesWindow.SetDefaultProperties(MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo MCSymbolInfo)
        {
            return true;
        }

        bool MTPA_ITradingPluginPropertiesWindow.ShowProperties(ulong ParentHWND, MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo MCSymbolInfo)
        {
            return true;
        }
        bool MTPA_ITradingPluginPropertiesWindow2.SetDefaultProperties(MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo2 _SymbolInfo)
        {
            this.InitializePlugin(Host);
            // An existing parameter object is kept as it is; a missing or differently typed one is
            // replaced with a new default, so the host always ends up with a non-null object.
            TraderAdditionalParams TAP = Host.TraderAdditionalParams as TraderAdditionalParams;
            if (TAP == null)
                TAP = new TraderAdditionalParams();
            Host.TraderAdditionalParams = TAP;
            return true;

        }
        bool MTPA_ITradingPluginPropertiesWindow2.ShowProperties(ulong ParentHWND, MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo2 _SymbolInfo)
        {
            this.InitializePlugin(Host);
            TraderAdditionalParamsForm TAForm = new TraderAdditionalParamsForm();

            TAForm.SetLayout(FrmLayout_,isOEM);
            TAForm.Text = Caption_ + " / " + TAForm.Text;
            TAForm.Icon = AppIcon_;
            TAForm.CreateControl();
            // A false result from Execute returns at once, so the host keeps its earlier
            // parameters.
            if (!TAForm.Execute(ParentHWND, Plugin_, Host.TraderAdditionalParams as TraderAdditionalParams, CommonRegKey_, false))
            {
                return false;
            }

            Host.TraderAdditionalParams = TAForm.TraderAdditionalParams;

            return true;
        }

        #endregion

        #region MTPA_ITradingPluginInfo 成員

        /// <summary>
        /// Tells the host that the plugin processes orders one by one.
        /// </summary>
        MTPA_OrdrsProcessingBasis MTPA_ITradingPluginInfo.OrdresProcessingBasis
        {
            get { return MTPA_OrdrsProcessingBasis.Order; }
        }

        string MTPA_ITradingPluginInfo.PropertyWindowCLSID
        {
            // The CLSID that the derived dialog's constructor assigns.
            get { return CLSID_; }
        }

        #endregion 
    }
}
