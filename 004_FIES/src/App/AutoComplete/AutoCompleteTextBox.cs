/*
 * Fills a text box's autocomplete list from a parameter store and shares the results through a
 * static cache keyed by account state name plus argument text. InitializeAutoComplete captures the
 * owner's account state and starts a background thread. That thread waits until OnHandleCreated or
 * Dispose signals the event, then uses Invoke to run the load on the UI thread. When focus leaves,
 * text that matches a suggestion regardless of case takes the suggestion's spelling. Unmatched
 * text is instead appended to the cached list for the current key. The mvIsInvoked flag makes the
 * Leave handler do nothing while a load is running.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace App.AutoComplete
{
    public class AutoCompleteTextBox : ValueTextBox
    {
        /// <summary>
        /// Shared by every instance, so controls with the same account state name and argument text
        /// reuse one list. Lists are handed out by reference, and adding to a returned list changes
        /// the cached entry.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> mvDictAutocompleteSource = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();

        /// <summary>
        /// Created unsignaled, so the loader thread keeps polling until OnHandleCreated or Dispose
        /// sets it.
        /// </summary>
        private System.Threading.AutoResetEvent mvGetDefaultAutoCompleteSource;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True while LoadDefaultAutocompleteSource runs, and HandleLeave returns early when it is
        /// set.
        /// </summary>
        private bool mvIsInvoked;
        /// <summary>
        /// Account state taken when autocomplete is initialized and used for the first load.
        /// HandleLeave reads the owner's current account state instead.
        /// </summary>
        private AccountState mvDefaultTransactionDef;
        private ArgumentValue mvSource;

        /// <summary>
        /// Returns the cached list for the key, or builds one from a ConfigEntry that gets the
        /// account name, the optional source and the arguments, keeping the first column of every
        /// row.
        /// </summary>
        private static System.Collections.Generic.List<string> GetAutocompleteSource(ArgumentList pArguments, AccountState pAccountState, ArgumentValue pSource)
        {
            System.Collections.Generic.List<string> mvResult;

            string mvKey = pAccountState.GetName() + pArguments.ToString();

            //Check if already has cached value
            if (mvDictAutocompleteSource.TryGetValue(mvKey, out mvResult) == false)
            {
                mvResult = new System.Collections.Generic.List<string>();

                ConfigEntry mvAccSource = new ConfigEntry();
                ((IParameterStore)mvAccSource).SetName(pAccountState.GetName());
                // A null source leaves the store's value untouched.
                if (pSource != null)
                {
                    ((IParameterStore)mvAccSource).Value = pSource;
                }
                mvAccSource.SetArguments((ArgumentValue)pArguments);
                ((IParameterStore)mvAccSource).ApplyArguments((ArgumentValue)pArguments);
                mvAccSource.Arguments = pArguments;

                ValueTable mvSuggestions = ((IParameterStore)mvAccSource).GetValues();
                string mvSuggestion;

                foreach (object[] mvObjects in mvSuggestions)
                {
                    // The first column must be a string; any other non-null type throws
                    // InvalidCastException here.
                    mvSuggestion = (string)mvObjects[0];

                    mvResult.Add(mvSuggestion);
                }

                // The list is cached only after every row is read, so an exception while reading
                // leaves the key uncached and the next call tries again.
                mvDictAutocompleteSource[mvKey] = mvResult;
            }

            return mvResult;
        }

	public AutoCompleteTextBox()
	{
        mvGetDefaultAutoCompleteSource = new System.Threading.AutoResetEvent(false);
        components = null;
        InitializeComponent();
	}

	/// <summary>
	/// Sets suggest-and-append mode with a custom source, then loads suggestions off the UI thread
	/// and hooks Leave to normalize or record the typed text.
	/// </summary>
	public override void InitializeAutoComplete()
	{
		base.InitializeAutoComplete();

        this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        mvDefaultTransactionDef = this.GetOwnerContext().GetAccountState();
        Thread mvThread = new Thread(new ThreadStart(getDefaultAutocompleteSource_async));
        mvThread.Name = "Getting AccountSource";
        // Marked as a background thread so a loader still polling does not keep the process alive.
        mvThread.IsBackground = true;
        mvThread.Start();

        this.Leave += new EventHandler(HandleLeave);
	}
        #region Autocomplete

        /// <summary>
        /// Make sure Autocomplete datasource will not be stepped on since OnHandleCreated is called AFTER Control has Handle
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The signal comes after base handling, so the loader sees IsHandleCreated as true
            // before it calls Invoke.
            this.mvGetDefaultAutoCompleteSource.Set();
        }

        /// <summary>
        /// Checks the event every 200 ms without blocking. If the event was set by Dispose, the
        /// handle is normally gone and the Invoke is skipped. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void getDefaultAutocompleteSource_async()
        {
            try
            {
                while (!mvGetDefaultAutoCompleteSource.WaitOne(0, false))
                {
                    Thread.Sleep(200);
                }

                if (this.IsHandleCreated == true)
                {
                    this.Invoke(new MethodInvoker(LoadDefaultAutocompleteSource));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogError(ex);
            }
            finally
            {
                mvIsInvoked = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and reads Source at that moment, not when the
        /// thread started.
        /// </summary>
        private void LoadDefaultAutocompleteSource()
        {
            mvIsInvoked = true;
            try
            {
                this.AutoCompleteCustomSource.AddRange(
                    GetAutocompleteSource(this.GetArgumentList(), mvDefaultTransactionDef, Source).ToArray());
            }
            finally
            {
                mvIsInvoked = false;
            }
        }

        /// <summary>
        /// For example, text "cash" with the suggestion "Cash" becomes "Cash". The first
        /// case-insensitive match wins. Text with no match, including empty text, goes into the
        /// cached list only, not into this control's custom source.
        /// </summary>
        private void HandleLeave(object sender, EventArgs e)
        {
            if (mvIsInvoked == true)
            {
                return;
            }

            string mvTextUpper = this.Text.ToUpper();
            string mvSuggestedText = null;

            foreach (string mvSource in this.AutoCompleteCustomSource)
            { 
                if(mvSource.ToUpper() == mvTextUpper)
                {
                    mvSuggestedText = mvSource;
                    break;
                }
            }
            
            if(mvSuggestedText != null)
            {
                this.Text = mvSuggestedText;
            }
            else
            {
                //Add to dictionary
                System.Collections.Generic.List<string> mvList = GetAutocompleteSource(this.GetArgumentList(), 
                                                                                        this.GetOwnerContext().GetAccountState(), 
                                                                                        Source);
                if(mvList.Contains(this.Text) == false)
                {
                    mvList.Add(this.Text);
                }
            }
        }

        #endregion

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Set after disposal so a loader that is still polling leaves its loop.
            mvGetDefaultAutoCompleteSource.Set();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        } 
        #endregion
        #endregion

        #region Getter Setter
        /// <summary>
        /// An optional value given to the parameter store; null keeps the store's own value.
        /// </summary>
        public ArgumentValue Source
        {
            get
            {
                return mvSource;
            }
            set
            {
                mvSource = value;
            }
        }
        #endregion
    }
}
