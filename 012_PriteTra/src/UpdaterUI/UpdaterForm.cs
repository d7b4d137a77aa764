/*
 * Shows a small progress window that runs the update on a thread started when the form loads.
 * RunUpdate either installs a verified local package or downloads one, then takes the shared named
 * mutex and applies the XML patches. Afterwards it may start the configured executable before
 * closing the form. The update thread reaches the status, progress and error helpers through
 * Invoke, which runs them on the UI thread. A broadcast window message asks running instances to
 * release the mutex.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;
using System.IO;
using System.Configuration;
using System.ComponentModel;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Updater;
using Progress;
using Remote;
using Resources;
using UpdateModel;

namespace UpdaterUI
{
	// updater main form implementation
	public class UpdaterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 0xffff is the Win32 broadcast handle, so PostMessage with it reaches all top-level
		/// windows.
		/// </summary>
		protected static readonly IntPtr HwndBroadcast = new IntPtr(0xffff);

		protected string instanceName;
		protected uint updateMessageId;
		/// <summary>
		/// When true, the warnings in WaitForOtherInstance and for a missing shared mutex are not
		/// shown, but errors caught in RunUpdate still are.
		/// </summary>
		public bool SuppressMessages = false;
		
		protected Thread updateThread;
		
		[DllImport("user32")]
        protected static extern System.Int32 PostMessage(System.IntPtr hWnd, System.UInt32  Msg, System.Int32  wParam, System.Int32  lParam);

		[DllImport("user32")]
		protected static extern UInt32 RegisterWindowMessage(string msg);
          
		public UpdaterForm(string baseName, string[] args)
		{
			// init form fields
			instanceName = baseName;
			// RegisterWindowMessage returns the same id for the same string in every process, so
			// other instances built on this name receive the broadcast.
			updateMessageId = RegisterWindowMessage(instanceName + Consts.AppBaseNameSufix);
            
			// Reading Culture here runs the Configuration static constructor first if it has not
			// run yet.
			if (PriteTra.Update.Client.Configuration.Culture() != null)
			{
				Thread.CurrentThread.CurrentCulture = PriteTra.Update.Client.Configuration.Culture();
				Thread.CurrentThread.CurrentUICulture = PriteTra.Update.Client.Configuration.Culture();
			}
			
			InitializeComponent();

			// Any matching argument turns silent mode on; no argument turns it off.
			foreach (string elem in args)
				if (elem.ToLower() == Consts.AppSilentMode)
					SuppressMessages = true;
        }

        protected virtual void ShowError(string text)
        {
			// A disposed form cannot be invoked, so errors that arrive after the form has closed
			// are dropped.
			if (this.IsDisposed) return;
			
			// From the update thread, Invoke blocks until the message box is dismissed, so the
			// update pauses until the user answers.
			if (this.InvokeRequired)
			{
				// reinvoke ShowError method in main thread
				MessageHandler warningHandler = new MessageHandler(this.ShowError);
				this.Invoke(warningHandler, new object[] { text });
				return;
			}
			
			// display modal window
			MessageBox.Show(this, text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
        
		protected virtual void WaitForOtherInstance(Mutex appMutex)
		{
			// try release mutex
			SetStatusText(LocalizedStrings.LocalizedText14());
			// Asks running instances to close. The loop below shows a modal warning, unless in
			// silent mode, each time a 5-second wait for the mutex fails, so it only ends once the
			// mutex is acquired.
			PostMessage(HwndBroadcast, updateMessageId, 0, 0);
			
			// wait until mutex has been released
			do
			{
				if (!SuppressMessages) ShowError(string.Format(LocalizedStrings.LocalizedText10(), instanceName));
			}
			while (!appMutex.WaitOne(5000, false));
		}

        protected Version GetInstalledVersion()
        {
           string verFile = Path.Combine(PriteTra.Update.Client.Configuration.InstallDirectory(), Consts.AppVersionFileName);
			// A missing version file counts as version 0.0. Otherwise the first line must parse as
			// a Version, or the constructor throws.
			if (!File.Exists(verFile)) return new Version(0, 0);
			using (StreamReader reader = new StreamReader(verFile))
			{
				return new Version(reader.ReadLine());
			}
        }

		protected virtual void RunUpdate()
		{
			Mutex appMutex = null;
			CloseHandler finishHandler = null;
			RemoteUpdater patchProcessor = null;
			bool mutexOwned = false;
			try
			{
                // Created inside the try so that construction failures are reported by the catch
                // below.
                patchProcessor = new RemoteUpdater(instanceName, GetInstalledVersion()); 
				StatusReport updateStatus = patchProcessor.LoadLocalManifest();
				// Stays true on the local-package path. If DownloadUpdate returns false, a message
				// is shown and no patches are applied.
				bool sharedMutexExists = true;
				SetStatusText(LocalizedStrings.LocalizedText11());
				if (updateStatus != null && patchProcessor.VerifyPackage(updateStatus))
				    patchProcessor.InstallPackage(updateStatus, PriteTra.Update.Client.Configuration.DataDirectory(), 
				                                   new ProgressCallback(SetProgressMaximum),
				                                   new ProgressCallback(SetProgressValue));
				else
				    sharedMutexExists = patchProcessor.DownloadUpdate(new ProgressCallback(SetProgressMaximum), 
				                                         new ProgressCallback(SetProgressValue));
				// Passing false for initiallyOwned does not acquire the mutex; ownership comes
				// from WaitOne below.
				appMutex = new Mutex(false, PriteTra.Update.Client.Configuration.MutexName());
				if (!sharedMutexExists) 
				{
					SetStatusText(LocalizedStrings.LocalizedText13());
					if (!SuppressMessages) ShowError(LocalizedStrings.LocalizedText13());
				} 
				else 
				{
					try
					{
						// Tries for 10 ms first. If another process holds the mutex,
						// WaitForOtherInstance broadcasts the close request and keeps waiting.
						if (!appMutex.WaitOne(10, true)) 
							WaitForOtherInstance(appMutex);
						mutexOwned = true;
					} 
					catch (AbandonedMutexException ex)
					{
						if (ex.Mutex != null)
							ex.Mutex.ReleaseMutex(); 
					}

					SetStatusText(LocalizedStrings.LocalizedText09());

					if (!patchProcessor.LoadManifestDocument())
						throw new MessageFormatException(LocalizedStrings.LocalizedText12());
					
					// patch installing
					try
					{
                        // If patching throws, the finally below runs before the outer catch
                        // reports the error.
                        patchProcessor.ApplyXmlPatches(Consts.AppMainFolder);
					}
					finally
					{
						// The working directory is cleared unless the manifest has the node named
						// by that string-table entry, whether patching succeeded or not.
						if (!patchProcessor.HasXmlNode(Protect_System.StringTable.GetString(27)))
							patchProcessor.ClearWorkingDirectory();
					}
				}
			}
			catch (Exception exc)
			{
				// Unwraps nested wrappers so the real cause is reported. For example, a
				// TargetInvocationException around a ConfigurationErrorsException around a
				// FormatException reports the FormatException.
				while ((exc is ConfigurationException || exc is TargetInvocationException) && exc.InnerException != null)
					exc = exc.InnerException;
				// A ThreadAbortException is not reported as an error.
				if (!(exc is ThreadAbortException))
				{
					Trace.WriteLine(string.Format(LocalizedStrings.LocalizedText06(), DateTime.Now.ToString(), exc.ToString()));
					ShowError(string.Format(LocalizedStrings.LocalizedText05(), exc.ToString()));
				}
			}
			finally
			{
			    try 
			    {
					// Released first so that the probe below can succeed.
					if (mutexOwned)
						appMutex.ReleaseMutex();
					// The restart happens only when the mutex can be taken right now, meaning no
					// other process holds it; the probe is released at once.
					bool restartAllowed = (appMutex != null) && (appMutex.WaitOne(10, false));
					if (restartAllowed) appMutex.ReleaseMutex();
					if (restartAllowed && (PriteTra.Update.Client.Configuration.UpdaterExecutable() != null))
					{
						FileInfo uiAssemblyInfo = new FileInfo(PriteTra.Update.Client.Configuration.UpdaterExecutable());
	    	    		ProcessStartInfo psi = new ProcessStartInfo(PriteTra.Update.Client.Configuration.UpdaterExecutable());
						psi.ErrorDialog = false;
						psi.UseShellExecute = true;
						// The started process runs in the executable's own folder.
						psi.WorkingDirectory = uiAssemblyInfo.DirectoryName;
						Process.Start(psi);
					}
   				    if (finishHandler == null)
						finishHandler = new CloseHandler(this.OnFinishThread);
      		        // Runs OnFinishThread on the UI thread to close the form; a failure here is
      		        // only traced.
      		        this.Invoke(finishHandler);
				}
				catch (Exception exc1)
				{
					Trace.WriteLine(string.Format(LocalizedStrings.LocalizedText06(), DateTime.Now.ToString(), exc1.ToString()));
				}
				finally
				{
					// Closes the handle last, after any release, on every path.
					if (appMutex != null)
						appMutex.Close();
				}
			}
		}
		
		protected virtual void SetProgressMaximum(int newMaximum)
		{
			if (this.InvokeRequired)
			{
				ProgressCallback pcb = new ProgressCallback(this.SetProgressMaximum);
				this.Invoke(pcb, new object[] { newMaximum });
				return;
			}
			progressBar.Maximum = newMaximum;		
		}
		
		protected virtual void SetProgressValue(int newValue)
		{
			if (this.InvokeRequired)
			{
				ProgressCallback pcb = new ProgressCallback(this.SetProgressValue);
				this.Invoke(pcb, new object[] { newValue });
				return;
			}
			// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum to
			// Maximum, so the maximum must be set first. Through Invoke the exception reaches
			// RunUpdate's catch.
			progressBar.Value = newValue;		
		}

		protected virtual void SetStatusText(string text)
		{
			if (this.InvokeRequired)
			{
				// call function in main thread
				MessageHandler labelEH = new MessageHandler(this.SetStatusText);
				this.Invoke(labelEH, new object[] { text });
				return;
			}
			statusLabel.Text = text;		
		}

		private void OnLoadForm(object sender, EventArgs e)
		{
			try
			{
				// DesignMode is true inside the designer, where no update thread is started.
				if (!this.DesignMode)
				{
					// call update thread
					updateThread = new Thread(new ThreadStart(this.RunUpdate));
					// Copies the UI thread's cultures so localized status texts on the update
					// thread match.
					updateThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
					updateThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
					updateThread.Start();
				}
			}
			catch (Exception exc)
			{
                Trace.WriteLine(string.Format(LocalizedStrings.LocalizedText06(), DateTime.Now.ToString(), exc.ToString()));
                MessageBox.Show(this, string.Format(LocalizedStrings.LocalizedText05(), exc.ToString()), this.Text);
			}
		}

        protected void CancelClicked(object sender, EventArgs e)
		{
			try
			{
				// Only closes the form. The update thread is not stopped here, and as a foreground
				// thread it keeps the process alive until it ends.
				Close();
			}
			catch (Exception exc)
			{
				Trace.WriteLine(string.Format(LocalizedStrings.LocalizedText06(), DateTime.Now.ToString(), exc.ToString()));
				MessageBox.Show(this, string.Format(LocalizedStrings.LocalizedText05(), exc.ToString()), this.Text);
			}
		}
		
		protected delegate void MessageHandler(string text);

		protected delegate void CloseHandler();
		/// <summary>
		/// RunUpdate invokes this as its last step, so the form closes itself once the update
		/// thread is done.
		/// </summary>
		private void OnFinishThread()
		{
			Close();
		}

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ProgressBar progressBar;
        protected System.Windows.Forms.Button closeButton;
        protected System.Windows.Forms.Label statusLabel;
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
                components.Dispose();

            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Lays out a fixed dialog, wires the button to CancelClicked, and wires Load to
        /// OnLoadForm, which starts the update.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 8);
            this.progressBar.Name = "_updateProgress";
            this.progressBar.Size = new System.Drawing.Size(356, 24);
            this.progressBar.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(129, 72);
            this.closeButton.Name = "_finishButton";
            this.closeButton.Size = new System.Drawing.Size(112, 28);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Abort";
            this.closeButton.Click += new System.EventHandler(this.CancelClicked);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(8, 40);
            this.statusLabel.Name = "_activityLabel";
            this.statusLabel.Size = new System.Drawing.Size(356, 23);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 110);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Patch installer";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);

        }
	}
}
