// Stands in for the outside input editors (not here): the choices their settings take.
namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// What a masked editor's <see cref="XamMaskedInput.Value"/> holds besides the characters entered.
    /// </summary>
    public enum MaskDataMode
    {
        /// <summary>Only the characters entered.</summary>
        Raw,

        /// <summary>The characters entered and the mask's literals.</summary>
        IncludeLiterals,

        /// <summary>The characters entered, with prompt characters in the positions left empty.</summary>
        IncludePromptChars,

        /// <summary>The text as shown: literals and prompt characters.</summary>
        IncludeBoth
    }

    /// <summary>
    /// What an editor does when it loses focus holding text that is not a valid value.
    /// </summary>
    public enum InvalidValueBehavior
    {
        /// <summary>Keeps the text; the value stays the last valid one.</summary>
        RetainValue,

        /// <summary>Shows the last valid value again.</summary>
        RevertValue
    }

    /// <summary>
    /// When an editor shows one of its buttons.
    /// </summary>
    public enum ButtonDisplayMode
    {
        /// <summary>Always.</summary>
        Always,

        /// <summary>While the mouse is over the editor.</summary>
        MouseOver,

        /// <summary>While the editor has the keyboard focus.</summary>
        Focused,

        /// <summary>Never.</summary>
        Never
    }
}
