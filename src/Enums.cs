/*
 * Groups the shared enumerations as nested types, so code refers to them as Enums.Name. Every
 * member has an explicit integer, which fixes the number each name maps to when it is stored or
 * sent as a number.
 */
namespace Models.LocalAgent
{
    public class Enums
    {
        public enum ObjectType
        {
            User = 0,
            Group = 1,
            Contact = 2,
            MailUser = 3,
        }

        public enum JobType
        {
            Altetia_Pull = 0,
            Altetia_Pull_Target = 1,
            Altetia_Push = 2,
            Altetia_Full = 3,
            Altetia_Simulate = 4,
            Altetia_Pre_Processing = 5,
        }

        public enum JobStatus
        {
            Unknown = 0,
            NotStarted = 1,
            Working = 2,
            Error = 3,
            Success = 4,
            Stop = 5,
            Pending = 6,
            Scheduled = 7,
            Stopping = 8,
            LicenseExceeded = 9,
        }

        public enum FieldFilter
        {
            /// <summary>
            /// Select is zero, so it is the value an unset FieldFilter field holds.
            /// </summary>
            Select = 0,
            Name = 1,
            Email = 2,
            Company = 3,
            Department = 4,
            IsSuspended=5,
            Title = 6,
        }

        public enum OperationFilter
        {
            MembersOf = 0,
            Equals = 1,
            DoesNotEqual = 2,
            Contains = 3,
            DoesNotContain = 4,
            StartsWith = 5,
            DoesNotStartWith = 6,
            MatchRegex = 7,
            DoesNotMatchRegex = 8,
            DateAfter = 9,
            DateBefore = 10,
            /// <summary>
            /// EndsWith and DoesNotEndWith come after the date operations numerically, so the
            /// numbers do not follow the order of related pairs; new members take the next free
            /// number rather than a reordering.
            /// </summary>
            EndsWith = 11,
            DoesNotEndWith = 12
        }

        public enum PushType
        {
            Contact = 0,
            MailUser = 1,
            GuestUser = 2,
        }

        public enum ConnectorType
        {
            Unknown = 0,
            GSuite = 1,
            Office365 = 2,
            Exchange = 3,
        }

        public enum ServerRegion
        {
            Worldwide = 0,
            China = 1,
            Germany = 2,
            US_Government = 3
        }

        public enum DataState
        {
            Unknown = 0,
            /// <summary>
            /// Each pending state follows its action (Create 1, PendingCreation 2), while the
            /// filter states and Error start at 8.
            /// </summary>
            Create = 1,
            PendingCreation = 2,
            Modified = 3,
            PendingModification = 4,
            NotModified = 5,
            Delete = 6,
            PendingDelete = 7,
            FilteredProgramatically = 8,
            FilteredManually = 9,
            UnfilteredManually = 10,
            Error = 11
        }
    }
}
