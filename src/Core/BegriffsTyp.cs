namespace com.mivenia.soltaLio.core
{
    /// <summary>
    /// Art eines Begriffs, zu dem Bilder gezählt werden.
    /// </summary>
    public enum BegriffsTyp
    {
        Schlagwort,
        Ort,
        Kategorie,
        Person
    }
}
