/*
 * Main window that loads its layout from the matching XAML.
 */
using Avalonia.Controls;

namespace Client_App.Views;

public class MainWindow : Window
{
    public MainWindow() => AvaloniaXamlLoader.Load(this);
}
