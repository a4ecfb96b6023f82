namespace Fiesta.Players
{
    public class Account
    {
        public readonly uint ID;

        public Account(uint id)
        {
            ID = id;
        }
    }
}
