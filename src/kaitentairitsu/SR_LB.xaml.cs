using System.Windows;

namespace renbevia
{
    public partial class SR_LB : Window
    {
    }
}
