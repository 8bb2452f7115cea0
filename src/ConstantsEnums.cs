namespace IGCSClient.Classes {

    /// <summary>
    /// Constants shared by the client's parts.
    /// </summary>
    public static class ConstantsEnums {

        /// <summary>
        /// The step by which a game speed hotkey changes the game speed.
        /// </summary>
        public const float GameSpeedIncreaseDecreaseDelta = 0.1f;

        /// <summary>
        /// The name of the pipe that the client serves and the game connects to.
        /// </summary>
        public const string PipeName = "IGCSClient";

    }

}
