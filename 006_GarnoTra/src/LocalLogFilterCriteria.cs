/*
 * Holds log query parameters as plain fields and turns them into an ICriteria in one of two
 * shapes. ToSigmaCriteria sets the chosen filter kind and copies only the fields that kind uses,
 * then adds optional paging and read status. ToLegacyCriteria ignores all filter fields and sets
 * only a line count and an offset.
 */
using Ralsalio.ValsaRen.Maci;


namespace GarnoTra
{
    internal class LocalLogFilterCriteria
    {
        public OperationLogFilter LogFilter;
        public LogAction LogAction;
        public OperationLogStatus LogStatus;
        public bool HasPhoto = false;
        public ulong StartLogId = 0;
        public ulong EndLogId = 0;
        public int LineOffset = 0;
        public int LineCount = 0;
        public ReadStatus ReadStatus;
        public string UserId = string.Empty;
        public string StartDate = string.Empty;
        public string EndDate = string.Empty;


        public ICriteria ToSigmaCriteria()
        {
            ICriteria criteria = new Ralsalio.ValsaRen.Maci.Criteria();
            criteria.SetFilter(LogFilter);

            // Fields for other filter kinds are not sent. For example, with LogFilter DATE a
            // non-empty UserId is dropped.
            switch (LogFilter)
            {
                case OperationLogFilter.STATUS:
                    criteria.SetActionStatus(LogStatus);
                    break;
                case OperationLogFilter.DATE:
                    criteria.SetDateFrom(StartDate);
                    criteria.SetDateTo(EndDate);
                    break;
                case OperationLogFilter.ACTION:
                    criteria.SetLogAction(LogAction);
                    break;
                case OperationLogFilter.PHOTO:
                    criteria.SetPhotoStatus(HasPhoto);
                    break;
                case OperationLogFilter.USER:
                    criteria.SetUserId(UserId);
                    break;
                case OperationLogFilter.ID:
                    criteria.SetStartUniqueId(StartLogId);
                    criteria.SetEndUniqueId(EndLogId);
                    break;
                default:
                    // no other cases to handle
                    break;
            }

            // A LineCount or LineOffset of 0 and a ReadStatus of ALL_LOGS count as unset here, so
            // those calls are skipped and the criteria keep their own values.
            if (LineCount != 0)
            {
                criteria.SetLogNbLine(LineCount);
            }
            if (LineOffset != 0)
            {
                criteria.SetLogLineOffset(LineOffset);
            }
            if (ReadStatus != ReadStatus.ALL_LOGS)
            {
                criteria.SetReadStatus(ReadStatus);
            }

            return criteria;
        }   // function ToSigmaCriteria()


        /// <summary>
        /// No SetFilter call is made. A LineCount of 0 is replaced by
        /// ValsaRenDevice.MA2G_MAX_LOG_LINES, and the offset is sent even when it is 0.
        /// </summary>
        public ICriteria ToLegacyCriteria()
        {
            ICriteria criteria = new Ralsalio.ValsaRen.Maci.Criteria();

            // how many lines to read at most
            if (LineCount != 0)
                criteria.SetLogNbLine(LineCount);
            else
                criteria.SetLogNbLine(ValsaRenDevice.MA2G_MAX_LOG_LINES);

            // from which log line
            criteria.SetLogLineOffset(LineOffset);

            return criteria;
        }   // function ToLegacyCriteria()


    } // class LocalLogFilterCriteria

} // namespace GarnoTra
