/*
 * Declares a FIESDataForm with a numeric SluchCount box and link boxes for coefficient, plan
 * period and Mo. A table layout panel holds further DbcLinkBox2 controls. Two dictionaries tie
 * those boxes to Guids and to statinfo entities.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using IxbeVel.Client;
using FIES.Entities;
using FCoeffStatinfo = Coefficients.CoefficientStatInfoEntity;

namespace FIES.Client
{
  public partial class CoefficentStatinfoForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Maps each link box to its statinfo entity.
    /// </summary>
    private Dictionary<DbcLinkBox2,FCoeffStatinfo> _boxes;
    /// <summary>
    /// Maps a Guid back to its link box, so an id can be traced through this map and then _boxes to
    /// an entity.
    /// </summary>
    private Dictionary<Guid,DbcLinkBox2> boxes;
    private FIESNumBox SluchCountFIESNumBox;
    private VCLibLinkBox CoefficientVCLibLinkBox;
    private VCLibLinkBox PlanPeriodVCLibLinkBox;
    private VCLibLinkBox MoVCLibLinkBox;
    private Label SluchCountLabel;
    private Label CoefficientLabel;
    private Label PlanPeriodLabel;
    private Label MoLabel;
    private bool firstrefresh;
    private TableLayoutPanel tlp;
  }
}
