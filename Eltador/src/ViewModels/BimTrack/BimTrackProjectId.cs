using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using Eltador.EltadorSettings;

namespace Eltador.ViewModels.BimTrack
{
    /// <summary>
    /// Part of the Revit API specifics of the Bimtrack Connection.
    /// The Bimtrack Connection requires the HubId and ProjectID to be valid.
    /// No other constraints are checked.
    /// </summary>
    public struct BimTrackProjectId
    {
        /// <summary>
        /// Hub ID of the project. These Ids are GUID strings.
        /// </summary>
        public string HubId { get; }

        /// <summary>
        /// ID of the project. This ID is an integer.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Constructor just taking the information needed for the Bimtrack.
        /// </summary>
        /// <param name="hubId">
        /// The Hub Id.
        /// </param>
        /// <param name="id">
        /// The Project Id.
        /// </param>
        public BimTrackProjectId(string hubId, int id)
        {
            this.HubId = hubId;
            this.Id = id;
        }

        /// <summary>
        /// Check if the IDs are valid.
        /// </summary>
        /// <returns>If the Ids are valid for the Revit PI Bimtrack connection.</returns>
        public static bool IsValid(BimTrackProjectId id)
        {
            // The default struct, with a null HubId and Id 0, is invalid. Negative ids are
            // rejected as well.
            return
                !String.IsNullOrEmpty(id.HubId) &&
                id.Id > 0;
        }
    }
}
