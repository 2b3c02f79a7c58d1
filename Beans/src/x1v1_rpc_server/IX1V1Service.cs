namespace Beans.x1v1_rpc_server
{
    public interface IX1V1Service
    {
        // Init_JavaVM(String fileconf) Inizializza la Macchina Virtuale di Java.
        /**
         * @param fileconf nome del file di configurazione
         * @return bool
         */
        bool Init_JavaVM_File(string fileconf);

        // Free_JavaVM() Libera la Macchina Virtuale di Java e termina il Server X1V1.
        /**
         * @return bool
         */
        bool Free_JavaVM();

        // Call_SJava_V_O_W(StaticClasse, Method) Crea una nuova istanza di un oggetto.
        /**
         * @param Classe nome della classe
         * @param Method nome della funzione
         * 
         * @return handle of the object //U->(unsigned) E->(error)
         */
        uint Call_SJava_V_O_W(string classe, string funzione);

        // Call_Java_V_B_W(Object, Method) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * 
         * @return success true failed false
         */
        bool Call_Java_V_B_W(uint handle, string funzione);



        // Call_Java_SS_B_W(Object, Method, String param1, String param2) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * @param 3° parametro di Input
         * @param 4° parametro di Input
         * 
         * @return bool
         */
        bool Call_Java_SS_B_W(uint handle, string funzione, string param1, string param2);

        // Call_Java_SS_S_W(Object, Method, String param1, String param2) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * @param 3° parametro di Input
         * @param 4° parametro di Input
         * 
         * @return String
         */
        string Call_Java_SS_S_W(uint handle, string funzione, string param1, string param2);

        // Call_Java_SS_I_W(Object, Method, String param1, String param2) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * @param 3° parametro di Input
         * @param 4° parametro di Input
         * 
         * @return int
         */
        int Call_Java_SS_I_W(uint handle, string funzione, string param1, string param2);

        // Call_Java_SSS_S_W(Object, Method, String param1, String param2, String param3) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * @param 3° parametro di Input
         * @param 4° parametro di Input
         * @param 5° parametro di Input
         * 
         * @return stringa
         */
        string Call_Java_SSS_S_W(uint handle, string funzione, string param1, string param2, string param3);



        // Call_Java__I_W(Object, Method) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * 
         * @return int //E->-1
         */
        int Call_Java__I_W(uint handle, string funzione);

        // Call_Java__S_W(handle Object, Method) Invoca un metodo dell'oggetto Java.
        /** 
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * 
         * @return stringa
         */
        string Call_Java__S_W(uint handle, string funzione);



        // Call_Java_S_B_W(Object, Method, String param1) Invoca un metodo dell'oggetto Java.
        /**
         * @param 1° handle dell'oggetto
         * @param 2° metodo da invocare
         * @param 3° parametro di Input
         *
         * @return bool
         */
        bool Call_Java_S_B_W(uint handle, string funzione, string param1);
    }
}
