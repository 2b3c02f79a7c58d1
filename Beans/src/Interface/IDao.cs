/*
 * Declares data-access contracts for a prescription queue and for users, a reaction record
 * contract and a ten-value status enum. IQueueDao reads, writes and discards QueueRow objects,
 * mostly filtered by PrescriptionStatus and IdMwUser. IUserDao returns List<IdMwUser>, the same
 * type that several IQueueDao.GetList overloads take as their receiver filter. Both DAO interfaces
 * extend IDisposable, so the code that creates an instance is responsible for disposing it.
 */
using System;

namespace Beans.Interface
{
    public interface IQueueDao : IDisposable
    {
        string GeNotaAifa(string idNota);
        QueueRow FindById(string id);
        /// <summary>
        /// Two FindAllQueueRow overloads exist: one filters by prescription list plus patient id,
        /// the other by a list of ids.
        /// </summary>
        System.Collections.Generic.IList<QueueRow> FindAllQueueRow(System.Collections.Generic.List<string> prescriptionList, string patientId);
        System.Collections.Generic.IList<QueueRow> FindAllQueueRow(System.Collections.Generic.List<string> idList);
        System.Collections.Generic.IList<QueueRow> FindAll();
        QueueRow Push(QueueRow queueRow);
        /// <summary>
        /// The Update overloads differ in how columns are chosen: an explicit name-to-DbType map
        /// (the only one returning a QueueRow), a single property name, or neither.
        /// </summary>
        QueueRow Update(QueueRow queueRow, System.Collections.Generic.Dictionary<string, System.Data.DbType> columns);
        void Update(QueueRow queueRow, string propertyName);
        void Update(QueueRow queueRow);
        bool Delete(string prescription_id, string patient_id, string note);
        bool Discard(string id);
        bool Discard(QueueRow queueRow);
        /// <summary>
        /// Unlike the bool-returning Discard overloads that target one row, this one takes a day
        /// count and returns nothing.
        /// </summary>
        void Discard(int dayToPreserve);
        void DiscardDematPrescriptions(int daysToPreserve);
        void DiscardNoDematPrescriptions(int dayToPreserve);
        void Discard(PrescriptionStatus status, IdMwUser senderIdMw);
        /// <summary>
        /// These take a raw SQL string; their names and return types mirror ADO.NET's
        /// ExecuteNonQuery and ExecuteScalar.
        /// </summary>
        int ExecuteNonQuerySQL(string sql);
        object ExecuteScalarSQL(string sql);
        System.Collections.Generic.List<QueueRow> GetNotPrintedList(IdMwUser id_current_user_mw, bool demat);
        System.Collections.Generic.List<QueueRow> GetList(PrescriptionStatus status);
        System.Collections.Generic.List<QueueRow> GetList(PrescriptionStatus status, IdMwUser receiverIdMw);
        System.Collections.Generic.List<QueueRow> GetList(bool Today, PrescriptionStatus status, IdMwUser receiverIdMw, string projectName);
        System.Collections.Generic.List<QueueRow> GetList(bool Today, PrescriptionStatus status_1, PrescriptionStatus status_2, IdMwUser receiverIdMw, string projectName);
        System.Collections.Generic.List<QueueRow> GetList(bool Today, PrescriptionStatus status_1, PrescriptionStatus status_2);
        System.Collections.Generic.List<QueueRow> GetListBySender(bool Today, PrescriptionStatus status, IdMwUser senderIdMw, string projectName);
        /// <summary>
        /// This overload picks its time window with the Today flag and a month count, while the
        /// next takes an explicit start and end DateTime; both also filter by status list, receiver
        /// list, project, patient, printedStatus and a row limit.
        /// </summary>
        System.Collections.Generic.List<QueueRow> GetList(bool Today, System.Collections.Generic.List<PrescriptionStatus> status, System.Collections.Generic.List<IdMwUser> receiverIdMw, string projectName, string patient_id, int printedStatus, int mounthBefore, int limit);
        System.Collections.Generic.List<QueueRow> GetList(System.Collections.Generic.List<PrescriptionStatus> status, System.Collections.Generic.List<IdMwUser> receiverIdMw, string projectName, string patient_id, int printedStatus, System.DateTime start, System.DateTime end, int limit);
        System.Collections.Generic.List<QueueRow> GetList(bool Today, PrescriptionStatus status);
        System.Collections.Generic.List<QueueRow> GetList(User receiver);
        System.Collections.Generic.List<QueueRow> GetList(IdMwUser receiverIdMw);
        /// <summary>
        /// The field value is passed as a string, and fieldType supplies the DbType used alongside
        /// it.
        /// </summary>
        System.Collections.Generic.List<QueueRow> GetList(string fieldName, string fieldValue, System.Data.DbType fieldType);
        System.Collections.Generic.List<QueueRow> GetWaitingPrescriptionListFromSecretary(PrescriptionStatus status, IdMwUser receiverIdMw, string patient_id);
        System.Collections.Generic.List<QueueRow> GetList(string fieldName, string fieldValue, System.Data.DbType fieldType, IdMwUser receiverIdMw);
        System.Collections.Generic.List<QueueRow> GetNotDeletedList(IdMwUser receiverIdMw);
        System.Collections.Generic.List<Paziente> GetPazienti(string cognome, string nome, string codice_fiscale, string sesso);
        QueueRow SelectSingleByField(string fieldName, string fieldValue, System.Data.DbType fieldType);
        /// <summary>
        /// These four methods return an int rather than a list of rows.
        /// </summary>
        int GetWaitingPrescriptionFromReceiver(IdMwUser receiverIdMw);
        int GetWaitingPrescription(PrescriptionStatus status, IdMwUser receiverIdMw);
        int GetPendingPrescription(PrescriptionStatus status, IdMwUser senderIdMw);
        int GetWaitingPrescriptionFromSecretary(PrescriptionStatus status, IdMwUser receiverIdMw);

        QueueRow FindByIup(string iup);
        QueueRow FindByNre(string nre);

        PrescriptionStatus GetPrescriptionStatus(string id);

        /// <summary>
        /// Returns whether a prescription is printed or not
        /// </summary>
        bool GetPrescriptionPrintedStatus(string id);
    }

    /// <summary>
    /// Unlike the DAO interfaces, IReazione is not IDisposable and has no methods. Its two dates
    /// are nullable, so either may be absent.
    /// </summary>
    public interface IReazione
    {
        string Id { get; set; }
        System.Nullable<DateTime> DataInizio { get; set; }
        System.Nullable<DateTime> DataAggiornamento { get; set; }
        string IdPaziente { get; set; }
        /// <summary>
        /// The doctor is typed as IIdMw, not the IdMwUser used by the DAO interfaces.
        /// </summary>
        IIdMw IdMedico { get; set; }
        string Codice { get; set; }
        string Descrizione { get; set; }
        string CodiceAtc { get; set; }
        string CodicePa { get; set; }
        string Reazione { get; set; }
        bool Rilevante { get; set; }
        /// <summary>
        /// CodiceTipo has no setter, so callers can read it but never assign it through this
        /// interface.
        /// </summary>
        TipoCodice CodiceTipo { get; }
    }

    public interface IUserDao : IDisposable
    {
        User FindById(IdMwUser idMw);
        System.Collections.Generic.List<User> FindAll();
        System.Collections.Generic.IList<User> GetList(TipoUtente role);
        /// <summary>
        /// Returns a User, and the syncOnlyMWData flag is passed alongside the user.
        /// </summary>
        User SaveOrUpdateFromMW(User user, bool syncOnlyMWData);
        System.Collections.Generic.List<IdMwUser> GetUserIdMwListFromFigure(IdMwUser userId);
        System.Collections.Generic.List<IdMwUser> GetUserIdMwListFromFigure_Fi_Medi(IdMwUser userId);

    }

    /// <summary>
    /// Every member has an explicit value from 0 to 9, so casting to or from int gives these fixed
    /// numbers even if members are reordered.
    /// </summary>
    public enum PrescriptionStatus
    {
        N = 0,
        S = 1,
        P = 2,
        D = 3,
        E = 4,
        I = 5,
        W = 6,
        O = 7,
        U = 8,
        L = 9
    }
}
