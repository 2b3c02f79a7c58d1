using System;
using System.Collections.Generic;

namespace Beans.Interface
{
    public interface IFiguraDao:IDisposable
    {
        /// <summary>
        ///  Ricerca la figura associata alla coppia medico collaboratore iu
        /// </summary>
        /// <param name="codiceUtente">id del medico o del suo collaboratore</param>
        /// <param name="codiceMedico">id del medico </param>
        /// <returns></returns>
        Figura FindById(IdMwUser codiceUtente, IdMwUser codiceMedico);

        /// <summary>
        /// Restituisce la lista delle figure associate a un determinato medico
        /// </summary>
        /// <param name="codiceMedico">id del medico</param>
        /// <returns></returns>
        IList<Figura> getFigureFromMedico(IdMwUser codiceMedico);
        
    }

}
