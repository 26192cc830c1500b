/*
 * Carries a card number and its origin as two strings on a jsonBase subtype. It has no
 * constructor, so nothing is added to IgnoreList and both values start null.
 */
namespace Interface.Persistence
{
    public class CardRegister : jsonBase
    {
        private string numberField;
        private string originField;

        public string number
        {
            get { return numberField; }
            set { numberField = value; }
        }

        public string origin
        {
            get { return originField; }
            set { originField = value; }
        }
    }
}
