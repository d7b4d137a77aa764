using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace FIES.Client.DataForms.Financial_Forms.WPF.Controls
{
    /// <summary>
    /// Логика взаимодействия для CoefficentsViewer.xaml
    /// </summary>
    public partial class CoefficentsViewer : UserControl
    {
    }
}
