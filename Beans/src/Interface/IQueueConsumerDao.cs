/*
 * Data-access contract for QueueEntry records. It creates and updates entries, records their
 * history, reads them by id, by protocol or through filtered lists and counts, deletes by id, by
 * age or by project, and maintains the database through Vacuum and CheckDb. Because it extends
 * IDisposable, callers should dispose an instance, for example with a using block.
 */
using System;
using System.Collections.Generic;

namespace Beans.Interface
{
	public interface IQueueConsumerDao: IDisposable
    {
        void Vacuum();
        global::Beans.Commons.QueueEntry Create(global::Beans.Commons.QueueEntry Entry) ;
        global::Beans.Commons.QueueEntry Update(global::Beans.Commons.QueueEntry Entry);
        void UpdateHistory(global::Beans.Commons.QueueEntry Entry);
        void Delete(string Id);
        /// <summary>
        /// The two age-based Delete overloads take LastDayToPreserve as an int day count. One also
        /// filters by the sent, warning and error flags; the other filters by project name.
        /// </summary>
        void Delete(string Type, bool Sended, bool Warning, bool Error, int LastDayToPreserve);
        void Delete(string Type, int LastDayToPreserve, string ProjectName);
        void DeleteAllPrescriptionByProjectName(string ProjectName);
        global::Beans.Commons.QueueEntry Get(string Id);
        global::Beans.Commons.QueueEntry GetByProtocol(string Id);
        global::Beans.Commons.QueueEntry GetByProtocolAndProject(string Id, string Project);
        List<global::Beans.Commons.ResponseHistoryEntry> GetRHEntry(string Id);
        void CheckDb();
		List<global::Beans.Commons.QueueEntry> Get(List<string> Projects, List<string> Statuses, List<string> RecordTypes, List<IdMwUser> UsersIdMw, List<string> CertificateNames, List<string> OrderBy, List<DateTime> IntervalDates, List<string> SubTypes);
        int GetCount(List<string> Statuses, List<IdMwUser> Users, List<string> RecordTypes);
        /// <summary>
        /// SubTypes defaults to null, so a call with four lists that includes Projects binds here,
        /// while a call with three lists binds to the overload above.
        /// </summary>
        int GetCount(List<string> Statuses, List<IdMwUser> Users, List<string> RecordTypes, List<string> Projects, List<string> SubTypes = null);
    }
}
