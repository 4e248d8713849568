/// <summary>
/// Sets the same three-part passage as Level9_Starszak_Sluchaj as text, with no timeline, so the
/// inherited timeline getter stays null after init. Its dashes are written as "– " followed by a
/// space, where the Sluchaj and CzytamyRazem versions use "–*" or "–#" with no space, so whitespace
/// token counts differ: the first part here has 46 tokens against 45 in Level9_Starszak_Sluchaj.
/// </summary>
public class Level9_Starszak_Czytaj : NarrationData {
    public Level9_Starszak_Czytaj()
        : base() {
    }

    public override void init() {
        this._text =
            "Śmiałyby się tak pewnie i rozmawiały do samego rana, bo przy miłej rozmowie czas\n" +
            "szybko płynie, gdyby nie mąż krowy, byk Walery, który dość już miał tego ciągłego\n" +
            "chichotania. Przebudzony i zdenerwowany złapał za kabel, pociągnął go i... rozłączył\n" +
            "rozmowę. Krowa zamuczała tylko cichutko:\n" +
            "– Muuuuu...\n" +
            "|\n" +
            "Zawstydzona przykryła się kołdrą po sam czubek rogów.\n" +
            "Owca usłyszała w telefonie: biiip, biiip, biiip...\n" +
            "Baran, który również obudził się ze snu, spojrzał na nią surowo i pstryk – wyłączył światło.\n" +
            "A napar babci Arietty? Tym razem nikomu się nie przydał... Chociaż... Czy ktoś tu coś\n" +
            "mówił o Rudym Kocie?\n" +
            "|\n" +
            "„Jutro do niego pójdę i zaniosę mu lekarstwo. Pewnie koty też stawia na nogi” –\n" +
            "pomyślała krowa.\n" +
            "Nawet wydawało jej się, że słyszy, jak Rudy mruczy przeciągle z zadowolenia:\n" +
            "– Mrrrr, mrrrr, mrrrr... – Bo bardzo lubił odwiedziny.\n" +
            "Czyżby nie tylko ona to słyszała? Z norki myszki dobiegło piszczenie:\n" +
            "– Piiii, piiii... – Co po myszemu oznaczało „Jak ja nie cierpię kotów!”.";
    }
}
