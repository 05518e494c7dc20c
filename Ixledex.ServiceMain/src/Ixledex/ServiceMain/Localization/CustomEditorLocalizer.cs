/*
 * Overrides the tooltips of the editor's apply-filter and close-popup buttons with Hungarian text
 * and hands every other id back to the DevExpress defaults.
 */
using DevExpress.Xpf.Editors;

namespace Ixledex.ServiceMain.Localization
{
    public class CustomEditorLocalizer : EditorLocalizer
    {
        public override string GetLocalizedString(EditorStringId id)
        {
            switch (id)
            {
                case EditorStringId.ApplyFilterToolTip:
                    return "keresés";
                case EditorStringId.ClosePopupToolTip:
                    return "Bezárás";
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
