using System.Windows;

namespace ClassicReadHelpBasic
{
    // Interaction logic for App.xaml
    public partial class App : Application
    {
    }
}
