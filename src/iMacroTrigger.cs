namespace KeyFu
{
    /// <summary>
    /// Marks a trigger class; the triggers set their own hooks and need no member here.
    /// </summary>
    public interface iMacroTrigger
    {
    }
}
