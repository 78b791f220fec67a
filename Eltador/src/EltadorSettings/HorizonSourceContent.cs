namespace Eltador.EltadorSettings
{
    /// <summary>
    /// The bracketed values are compared as plain strings, so the brackets and case must stay as
    /// written; "Clear" and "[Clear]" are distinct values.
    /// </summary>
    public static class HorizonSourceContent
    {
        /// <summary>
        /// The legacy constant used to indicate clear horizon plate.
        /// Should be able to latch onto old project files partially, but we can no longer use this in newer versions.
        /// </summary>
        public const string LegacyClearHorizonPlateValue = "Clear";

        /// <summary>
        /// Denotes default horizon plate. Horizon drawing is disabled, using only default clear color.
        /// </summary>
        public const string SkyboxHorizonSource = "[Skybox]";

        /// <summary>
        /// Denotes explicit clear of horizon plate. Horizon falls back to panoramic map (regardless of its enabled state).
        /// </summary>
        public const string ClearHorizonSource = "[Clear]";
    }
}
