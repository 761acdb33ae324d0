using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Client_App.Views
{
    public class MainWindow : Window
    {
        public MainWindow()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
