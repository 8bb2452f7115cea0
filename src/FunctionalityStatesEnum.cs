namespace IGCSClient.GameSpecific.Classes {

    /// <summary>
    /// The IDs of the functionalities whose availability the game reports.
    /// </summary>
    public enum FunctionalityStatesEnum {
        SLOMO = 0
    }

}
