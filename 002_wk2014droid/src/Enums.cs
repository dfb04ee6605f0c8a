namespace wk2014.droid
{
    /// <summary>
    /// The tabs of the home screen, the match center and the match report; a tab's Tag holds its name.
    /// </summary>
    public static class Enums
    {
        public enum TabHome
        {
            Nederland,
            Programma,
            Uitslagen
        }

        public enum TabMatchCenter
        {
            Uitslagen,
            Standen,
            Programma
        }

        public enum TabMatchReport
        {
            Verloop,
            Opstelling,
            Verslag,
            Statistieken
        }
    }
}
