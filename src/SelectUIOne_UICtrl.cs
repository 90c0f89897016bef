/// <summary>
/// A UI_ctrl subclass that adds no members of its own.
/// </summary>
public class SelectUIOne_UICtrl : UI_ctrl
{
}
