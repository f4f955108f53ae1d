namespace Shromazdeni.Controls.Other
{
    /// <summary>
    /// Vote states of a resolution as UsneseniModelDatatable.State holds them. They are int
    /// constants, so SocketClient compares them with that int directly.
    /// </summary>
    static class UsneseniModelData
    {
        public static class UsneseniModelDataState
        {
            public const int Usneseni = 0;
            public const int Hlasovani = 1;
            public const int Vysledek = 2;
        }
    }
}
