/*
 * Edits an address on a FIESDataForm through dbcControllers. Link boxes cover country, region,
 * rajon, city and street, and text boxes cover house, block and flat. When the form closes in a
 * positive state, the controllers' rules are checked, and the current record is saved only if they
 * pass. The base closing logic runs afterwards in every case.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using PriteTra.UI;
using FIES.Client.CustomClasses;
using VCLib.Client;
using VCLib.Common;

namespace FIES.Client {
    public partial class AddressForm : FIESDataForm {
        /// <summary>
        /// If isStatePositive is false, nothing is validated or saved. If CheckRules fails, the
        /// save is skipped without any notice from this method. In both cases
        /// base.FormClosingAction still runs, so whatever the base class does on close is
        /// unaffected.
        /// </summary>
        public override void FormClosingAction(Boolean isStatePositive) {
            if (isStatePositive == true) {
                if (dbcControllers.CheckRules(true)) {
                    dbcControllers.Save(this.currentInfo);
                }
            }

            base.FormClosingAction(isStatePositive);            
        }

        /// <summary>
        /// Keeps the event's backing delegate out of debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler _addressChanged;

        private Boolean internalUpdate;

        private System.ComponentModel.IContainer components;
        private PriteTra.UI.LinkBox rajonLinkBox;
        private PriteTra.UI.LinkBox regionLinkBox;
        private PriteTra.UI.LinkBox countryLinkBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private PriteTra.UI.DbcTextBox BlockTextBox;
        private PriteTra.UI.DbcTextBox HouseTextBox;
        private PriteTra.UI.FIESStreetLinkBox StreetLinkBox;
        private PriteTra.UI.FIESLinkBox CityLinkBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private PriteTra.UI.DbcTextBox FlatTextBox;
        private System.Windows.Forms.Label label1;
    }
}
