/*
 * Traceability label data of the breed grouping. Only the animal sex codes are used here: an
 * unparseable code reads as 0 (Indefinido).
 */
namespace GeneralIntegration
{
    public class Eti_AgruRaza
    {
        public enum SexoAnimal
        {
            Indefinido = 0,
            Hembra = 1,
            Macho = 2,
            Buey = 3
        }
    }
}
