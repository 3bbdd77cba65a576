namespace DorneTo.TRX_CONFIG
{
    public enum TRXRig { NONE, RIG1, RIG2 }

    /// <summary>
    /// The rig controller chosen for this machine (None, OmniRig or Hamlib), kept with the TRX
    /// settings. initializeError is set when the chosen controller failed to start.
    /// </summary>
    public class RIGsController
    {
        public RIG_CONTROLLER currentRigController;
        public bool initializeError = false;

        public RIGsController()
        {
            currentRigController = (RIG_CONTROLLER)Config.ReadIntValue(Config.CloneSectionToMachineNameFromOtherMachineOrSection("TRX"), "rigController", (int)RIG_CONTROLLER.NONE);
        }

        public void SAVE()
        {
            Config.WriteValue(Config.CloneSectionToMachineNameFromOtherMachineOrSection("TRX"), "rigController", (int)currentRigController);
        }

        /// <summary>True when no rig is to be driven: controller None, or it failed to start.</summary>
        public bool doNothing()
        {
            return currentRigController == RIG_CONTROLLER.NONE || initializeError;
        }
    }
}
