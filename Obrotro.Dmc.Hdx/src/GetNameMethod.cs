namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Args for getting the name
    /// </summary>
    public delegate string GetNameMethod();
}
