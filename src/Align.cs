/*
 * Defines three alignment choices: stretch, left and center.
 */
namespace DigitalIndicator
{
    using System.Windows.Forms;

    public enum Align 
    {
        Stretch = 0, Left = 1, Center = 2 
    }
}
