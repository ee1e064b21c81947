namespace LorveRia.Shell
{
    /// <summary>
    /// This class defines your software revision
    /// </summary>
    public class AssInfo
    {        
        //define your program's revision here
        public const string REVISION = "1.2.221.0"; 
    }
}
