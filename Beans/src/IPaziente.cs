/*
 * Extends IPazienteBase with privacy, blood group, health-card, holder, emergency, clinical-note
 * and external-identifier fields. LivelloPrivacySole is nullable, so an unset value can be told
 * apart from PrivacySole.NonRegistrata. LivelloPrivacy always has a value, and an uninitialised
 * field reads Nessuno.
 */
using Beans.Beans;
using Beans.Interface;
using System;
using System.Collections.Generic;

namespace Beans
{
	public interface IPaziente : IPazienteBase
	{


        PrivacySole? LivelloPrivacySole {set; get;}
        LivelloPrivacy LivelloPrivacy {set; get;}
        string GruppoSanguigno {set; get;}
        string Rh {set; get;}
        string CodiceTesseraSanitaria {set; get;}
        string CFTitolare {set; get;}
        IdMwUser IDTitolare {set; get;}
        string CodiceRegionaleTitolare {set; get;}
        /// <summary>
        /// Referente is typed as IPazienteBase, so a referent carries only the base patient fields,
        /// not the extended ones declared here.
        /// </summary>
        IPazienteBase Referente {set; get;}
        string NoteEmergenza {set; get;}
        string Flash {set; get;}
        string StoriaClinica {set; get;}
        string Avvertenza {set; get;}
        bool IsDonatore {set; get;}
        bool IsDonatoreOrgani {set; get;}
        string NotaPrivacy {set; get;}
        string Etnicita {set; get;}
        string ServizioMilitare {set; get;}
        /// <summary>
        /// Nullable, so a card with no known expiry date can be represented.
        /// </summary>
        DateTime? ScadenzaTesseraSantiaria { get; set; }
        string IdentificativoIstituzioneTessera { get; set; }
        string IdentificativoPersonaleTessera { get; set; }
        string CodiceNazioneTessera { get; set; }
        
        /// <summary>
        /// <list type="bullet">
        /// <item>
        /// <term>Key</term>
        /// <description>  estemwid("^PAZIENTE") o alias.(codice fiscale) </description>
        /// </item>
        /// <item>
        /// <term>Value</term>
        /// <description> valore dell'estremwid o codice fiscale</description>
        /// </item>
        /// </list>
        /// </summary>
        Dictionary<string, string> IdentificativoEsterno { get; set; }
    }
}
