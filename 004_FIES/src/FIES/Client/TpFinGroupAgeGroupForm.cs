/*
 * Declares a FIESDataForm subclass, not partial, holding a DbcDataGridView, three panels and a
 * list of edited entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using FIES.Entities;
using Спецификация_программы_нормативы_демография_возрастные_группы_информация = TpFinGroupAgeGroups.TpFinGroupAgeGroupEntity;

namespace FIES.Client
{
	public class TpFinGroupAgeGroupForm : FIESDataForm
	{
		/// <summary>
		/// The element type is the alias from the using directives, which stands for
		/// TpFinGroupAgeGroups.TpFinGroupAgeGroupEntity.
		/// </summary>
		private List<Спецификация_программы_нормативы_демография_возрастные_группы_информация> editedList;

		private IContainer components;

        private Panel panel1;
        private Panel panel2;
        private DbcDataGridView normDataGrid;
        private Panel panel3;
	}
}
