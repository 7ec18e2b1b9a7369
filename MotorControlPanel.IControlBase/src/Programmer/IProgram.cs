/*
 * Defines the contract for a programmer that downloads hex code through a COM port at a given baud
 * rate to a named target, and reports init, progress, reset and result through events.
 */
namespace MotorControlPanel.IControlBase.Programmer
{
    public delegate void Init();
    public delegate void Progress(int percentageCompletion);
    public delegate void Reset();
    public delegate void Result(bool success);

    public interface IProgram
    {
        void Download(string hexCode, string comPort, uint baudRate,
            string selectedTgtName);
        bool LoadConfiguration(string configuration);
        event Progress DownloadProgress;
        event Reset DownloadReset;
        event Result DownloadResult;
        event Init DownloadInit;
        string[] GetSupportedTargets();
        bool SelectTarget(string targetName);
    }
}
