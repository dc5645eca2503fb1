// Stands in for the ICSharpCode.TextEditor control: the edit action contract.
namespace ICSharpCode.TextEditor.Actions
{
    public interface IEditAction
    {
        void Execute(TextArea textArea);
    }
}
