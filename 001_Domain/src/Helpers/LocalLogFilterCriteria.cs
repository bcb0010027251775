/*
 * Collects log query settings in public fields and turns them into a library Criteria object in
 * one of two ways. ToSigmaCriteria sets the chosen filter, copies only the fields that filter
 * uses, then adds paging and read status when they are set. ToLegacyCriteria ignores every filter
 * field and sets only paging, falling back to the MA2G log line limit when no count is given.
 */
using Ralsalio.ValsaRen.Maci;
using System;

namespace Domain.Helpers
{
    public class LocalLogFilterCriteria
    {
        public string UserId = string.Empty;
        public string StartDate = string.Empty;
        public string EndDate = string.Empty;
        public OperationLogFilter LogFilter;
        public LogAction LogAction;
        public OperationLogStatus LogStatus;
        public Boolean HasPhoto;
        public UInt64 StartLogId;
        public UInt64 EndLogId;
        public int LineOffset;
        public int LineCount;
        public ReadStatus ReadStatus;

        public ICriteria ToSigmaCriteria()
        {
            var _maciCriteria = new Criteria();
            _maciCriteria.SetFilter(LogFilter);
            // Only the fields for the selected filter are copied; for example, with LogFilter DATE
            // and UserId set, only StartDate and EndDate reach the criteria. Any other filter
            // value sets nothing beyond the filter itself.
            switch (LogFilter)
            {
                case OperationLogFilter.STATUS:
                    _maciCriteria.SetActionStatus(LogStatus);
                    break;
                case OperationLogFilter.DATE:
                    _maciCriteria.SetDateFrom(StartDate);
                    _maciCriteria.SetDateTo(EndDate);
                    break;
                case OperationLogFilter.ACTION:
                    _maciCriteria.SetLogAction(LogAction);
                    break;
                case OperationLogFilter.PHOTO:
                    _maciCriteria.SetPhotoStatus(HasPhoto);
                    break;
                case OperationLogFilter.USER:
                    _maciCriteria.SetUserId(UserId);
                    break;
                case OperationLogFilter.ID:
                    _maciCriteria.SetStartUniqueId(StartLogId);
                    _maciCriteria.SetEndUniqueId(EndLogId);
                    break;
                default:
                    break;
            }
            
            // Zero counts as unset for both line count and offset, so the setters are skipped and
            // an explicit zero cannot be sent.
            if(LineCount != 0)
            {
                _maciCriteria.SetLogNbLine(LineCount);
            }
            if (LineOffset != 0)
            {
                _maciCriteria.SetLogLineOffset(LineOffset);
            }
            // UNKNOWN means no read-status condition, so the setter is skipped.
            if (ReadStatus != ReadStatus.UNKNOWN)
            {
                _maciCriteria.SetReadStatus(ReadStatus);
            }

            return _maciCriteria;
        }

        public ICriteria ToLegacyCriteria()
        {
            var _maciCriteria = new Criteria();

            // Example: LineCount 50 requests 50 lines, while LineCount 0 requests
            // ValsaRenDevice.MA2G_MAX_LOG_LINES, which is 8000.
            if (LineCount != 0)
            {
                _maciCriteria.SetLogNbLine(LineCount);
            }
            else
            {
                _maciCriteria.SetLogNbLine(ValsaRenDevice.MA2G_MAX_LOG_LINES);
            }
            // Unlike the Sigma path, the offset is always set, even when it is zero.
            _maciCriteria.SetLogLineOffset(LineOffset);
            return _maciCriteria;
        }
    }
}
