/*
 * Holds the data of an authorisation in protected fields behind public get/set properties.
 * Subclasses can read and write the fields directly, while other code goes through the properties.
 * No setter checks its value.
 */
using System;
using Beans.Interface;

namespace Beans.Abstract
{
	/// <summary>
    /// Classe astratta per le autorizzazioni
	/// </summary>
    public abstract class AbstractAutorizzazione
    {
        /// <summary>
        /// Id and IdEsterno start as empty strings. The other reference and nullable fields start
        /// as null, so readers must check for null before using them.
        /// </summary>
        protected string id                     = string.Empty;
        protected string idEsterno              = string.Empty;
        protected IIdMw idPazienteMw;
        protected IIdMw idMedico;
        protected DateTime? data_inizio         = null;
        protected DateTime? data_fine           = null;
        protected DateTime? data_aggiornamento  = null;
        protected string protocollo             = null;
        protected int? numeroMassimo            = null;
        protected string nota                   = null;

        public string Id
        {
            set => this.id = value;
            get => this.id;
        }
        
        public IIdMw IdPazienteMw
        {
            set => this.idPazienteMw = value;
            get => this.idPazienteMw;
        }

        public IIdMw IdMedico
        {
            set => this.idMedico = value;
            get => this.idMedico;
        }

        public System.Nullable<DateTime> DataAggiornamento
        {
            set => this.data_aggiornamento = value;
            get => this.data_aggiornamento;
        }

        /// <summary>
        /// Quantita is the public name of the numeroMassimo field; it stays null until a quantity
        /// is set.
        /// </summary>
        public int? Quantita
        {
            set => this.numeroMassimo = value;
            get => this.numeroMassimo;
        }

        public string IdEsterno
        {
            set => this.idEsterno = value;
            get => this.idEsterno;
        }

        /// <summary>
        /// DataAutorizzazione and DataFineAutorizzazione write data_inizio and data_fine
        /// independently. Nothing here requires the end date to follow the start date.
        /// </summary>
        public System.Nullable<DateTime> DataAutorizzazione
        {
            set => this.data_inizio = value;
            get => this.data_inizio ;
        }

        public System.Nullable<DateTime> DataFineAutorizzazione
        {
            set => this.data_fine = value;
            get => this.data_fine ;
        }

        /// <summary>
        /// NumeroAutorizzazione is the public name of the protocollo field.
        /// </summary>
        public string NumeroAutorizzazione
        {
            set => this.protocollo = value;
            get => this.protocollo ;
        }

        public string Note
        {
            set => this.nota = value;
            get => this.nota;
        }
    }
}
