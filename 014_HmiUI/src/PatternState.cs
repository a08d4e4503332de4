namespace Hmi.UI
{
    /// <summary>A way of checking an input box (number, password): attaches its check to the box that SetVerityState carries.</summary>
    public abstract class PatternState
    {
        public abstract void SetVerityPattern(SetVerityState setState);
    }
}
