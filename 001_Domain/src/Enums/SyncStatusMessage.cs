/*
 * Wraps a single sync result status in a settable object.
 */
using Domain.DatabaseModels;
using Domain.DTOs;

namespace Domain.Enums
{
    public class SyncStatusMessage
    {
        public SyncResultStatus syncStatus { get; set; }
    }
}
