namespace _050Plus
{
    /// <summary>
    /// What a second start calls on the running instance: parameters[0] is its string[] of
    /// arguments.
    /// </summary>
    public interface IRemoteObject
    {
        void StartupNextInstance(params object[] parameters);
    }
}
