/*
 * Wraps ElmevelMessageBoxPro behind short show overloads and runs one progress form in either of
 * two ways. showProgress opens the form on the caller's thread and closeProgress closes it.
 * showBackgroundProgress hosts it on a BackgroundWorker thread that pumps its own messages until
 * closeBackgroundProgress cancels it. Both ways share _pForm, and the background way coordinates
 * through _bgw and _backgroundProgressShown. Each show call needs its matching close, and
 * progressMessage needs a form created first.
 */
using System.Windows.Forms;
using DorneLix.View;
using System.Threading;
using System.ComponentModel;
using BrireLor;

namespace DorneLix
{
    static class dialog
    {
        /// <summary>
        /// Holds whichever progress form was created last, by either path; progressMessage and
        /// closeProgress act on it.
        /// </summary>
        static frmProgressDialog _pForm;
        static BackgroundWorker _bgw;
        static Form _owner;
        static string _message;
        /// <summary>
        /// Set true before the worker starts and cleared by the worker once its form has closed.
        /// </summary>
        static bool _backgroundProgressShown;

        static dialog()
        {
            _message = "";
            _backgroundProgressShown = false;
        }

        public static void show(string inMessage)
        {
            ElmevelMessageBoxPro.show(inMessage);
        }

        public static ElmevelMessageBoxPro.result show(string inMessage, string inTitle)
        {
            return ElmevelMessageBoxPro.show(inMessage, inTitle, ElmevelMessageBoxPro.buttonType.OK, ElmevelMessageBoxPro.iconType.NONE);
        }

        public static ElmevelMessageBoxPro.result show(string inMessage, string inTitle, string inDetail)
        {
            return ElmevelMessageBoxPro.show(inMessage, inTitle, inDetail, ElmevelMessageBoxPro.buttonType.OK, ElmevelMessageBoxPro.iconType.NONE);
        }

        public static ElmevelMessageBoxPro.result show(string inMessage, string inTitle, ElmevelMessageBoxPro.buttonType inButton, ElmevelMessageBoxPro.iconType inIcon)
        {
            return ElmevelMessageBoxPro.show(inMessage, inTitle, inButton, inIcon);
        }

        public static ElmevelMessageBoxPro.result show(string inMessage, string inTitle, string inDetail, ElmevelMessageBoxPro.buttonType inButton, ElmevelMessageBoxPro.iconType inIcon)
        {
            return ElmevelMessageBoxPro.show(inMessage, inTitle, inDetail, inButton, inIcon);
        }

        /// <summary>
        /// It is private, so only this class can use the three custom button captions.
        /// </summary>
        static ElmevelMessageBoxPro.result show(string inMainMessage, string inTitle, string inDetailMessage, string inButton1, string inButton2, string inButton3, ElmevelMessageBoxPro.iconType inIcon)
        {
            return ElmevelMessageBoxPro.show(inMainMessage, inTitle, inDetailMessage, inButton1, inButton2, inButton3, inIcon);
        }

        public static string progressMessage
        {
            get
            {
                return _pForm.lblComment.Text;
            }
            set
            {
                _pForm.lblComment.Text = value;
                // DoEvents lets the label repaint while the caller keeps the UI thread busy with
                // its own work.
                Application.DoEvents();
            }
        }

        public static void showProgress(Form inOwner, string inMessage)
        {
            _pForm = new frmProgressDialog();
            _pForm.Owner = inOwner;

            // The inOwner set above is replaced by _owner whenever that field is set.
            if (_owner == null)
                _pForm.StartPosition = FormStartPosition.CenterScreen;
            else
            {
                _pForm.Owner = _owner;
                _pForm.StartPosition = FormStartPosition.CenterParent;
            }
            _pForm.lblComment.Text = inMessage;
            // Show is non-modal, so control returns at once; DoEvents then paints the form before
            // the caller's work resumes.
            _pForm.Show();
            Application.DoEvents();
        }

        public static void closeProgress()
        {
            _pForm.Close();
            _pForm.Dispose();
        }

        public static void showBackgroundProgress(string inMessage)
        {
            _backgroundProgressShown = true;
            _message = inMessage;
            // Tries up to 4 times, 100 ms apart, waiting for closeBackgroundProgress to clear an
            // earlier worker; if _bgw is still set after about 400 ms, no new form is started.
            for (int i = 0; i < 4; i++)
                if (_bgw == null)
                {
                    _bgw = new BackgroundWorker();
                    _bgw.WorkerSupportsCancellation = true;
                    _bgw.DoWork += new DoWorkEventHandler(_bgw_DoWork);
                    _bgw.RunWorkerAsync();
                    return;
                }
                else
                    Thread.Sleep(100);
        }

        /// <summary>
        /// Runs on the worker thread, so the form belongs to that thread and stays responsive only
        /// through this loop's DoEvents every 100 ms; the using block disposes it once
        /// CancellationPending ends the loop.
        /// </summary>
        static void _bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            using (_pForm = new frmProgressDialog())
            {
                if (_owner == null)
                    _pForm.StartPosition = FormStartPosition.CenterScreen;
                else
                {
                    _pForm.Owner = _owner;
                    _pForm.StartPosition = FormStartPosition.CenterParent;
                }
                _pForm.lblComment.Text = _message;
                _pForm.Show();
                BackgroundWorker worker = sender as BackgroundWorker;
                while (!worker.CancellationPending)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                e.Cancel = true;
                _pForm.Close();
                // Cleared last so closeBackgroundProgress knows the form has closed and the worker
                // can be disposed.
                _backgroundProgressShown = false;
            }
        }

        public static void closeBackgroundProgress()
        {
            // CancelAsync works because WorkerSupportsCancellation was set when the worker was
            // made; _bgw must exist, so this call needs a prior showBackgroundProgress.
            _bgw.CancelAsync();
            // Polls up to 30 times, about 3 seconds; if the flag never clears, _bgw is kept and
            // later showBackgroundProgress calls will find it busy.
            for (int i = 0; i < 30; i++)
            {
                if (!_backgroundProgressShown)
                {
                    _bgw.Dispose();
                    _bgw = null;
                    return;
                }
                Thread.Sleep(100);
            }
        }
    }
}
