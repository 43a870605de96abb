/*
 * Declares an enum whose single member names the project Gantt view.
 */
using System.Windows.Forms;

namespace ObroBex
{
    enum ButtonView
    {
        ProjectGantt
    }
}
