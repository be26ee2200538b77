/*
 * Switches the form between its running and idle states and resumes a run that was stopped after
 * its list stage. LockUI disables the inputs, shows progress, turns on the autosave timers and
 * sets Session.IsProcessing, which the detail loop and the start/stop button both check.
 * StartProcessing undoes that, despite its name, and saves the session with the time it stamps.
 * ToggleUI goes on to the detail stage only when Session.LastProcess equals the value Start stores
 * from the same Module1.SERT call.
 */
using AngleSharp;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmGaltaZa : FrmWithCallBack
    {
        private void ToggleUI()
        {
            // Continuing is offered once, so the button goes away as soon as it is used.
            BtnContinue.Visible = false;

            if (Session.LastProcess == Module1.SERT("ꞼꞞꞏꞿꞞꞏꞚꞒꞗ", 1205839867))
            {
                LockUI();
                GetDetail();
            }
        }

        // The running state: inputs locked, progress shown.
        private void LockUI()
        {
            Category.Enabled = LimitResults.Enabled = SaveToList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = false;
            Progres.Visible = true;
            BtnExportToExcel.Visible = false;
            // IsStopScroll starts out true; Start clears it only after it has set the browser's
            // address, just before the list stage.
            Session.IsProcessing = Session.IsStopScroll = true;

            // While IsProcessing is true, BtnProses_Click sends a click on this button to
            // StartProcessing, so its label reads Stop.
            BtnProses.Text = BaseConfig<CT>.Current.Stop;
            BtnProses.Enabled =
                timerSaveSetting.Enabled =
                    timerSaveToDb.Enabled = true;
        }

        /// <summary>
        /// Runs on TimerWaiting's tick, so the waiting indicator that Start shows lasts one timer
        /// interval.
        /// </summary>
        private void HideWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void GetInitialProcessData()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // StringSplitOptions.None keeps empty entries, so a trailing separator still adds
                // an empty filter.
                var filterUrl = Session.Cfg.FilterUrls.Split(Module1.SERT("葏", 17794099), StringSplitOptions.None);
                Browser.InitFilterUrl(filterUrl, CoreWebView2WebResourceContext.All);
            }
        }

        private void StartProcessing()
        {
            Session.IsStopScroll = true;
            // With IsProcessing false, GetDetail's loop exits after its current target and skips
            // its own end step, so the run stays marked as resumable.
            Session.IsProcessing = false;

            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when there is at least one lead to write.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled =
                timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.Now;
            // The time is stamped here, and false tells SaveSession to keep it.
            SaveSession(false);
        }

        private void IncreaseProgress()
        {
            // GetDetail sets Maximum to the target count, so the bar takes one step per target.
            Progres.Value = Progres.Value + 1;
        }
    }
}
