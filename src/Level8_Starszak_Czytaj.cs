/*
 * Sets only the inherited _text, three pages split by '|', with no _timeline; the constructor is
 * empty, so init does all the work.
 */
using UnityEngine;

public class Level8_Starszak_Czytaj : NarrationData
{
    public Level8_Starszak_Czytaj()
    {
        
    }

    public override void init()
    {
        // Some breaks are '\r\n' and several lines end with a space before '\n'.
        // Level8_Starszak_CzytamyRazem keeps the same words but writes '–*' and '#' where this
        // text has spaces after dashes and between the laughs.
        _text = "Owca Jola, słysząc śmiech krowy Rozalii, również zaczęła się śmiać – oczywiście\r\npo owczemu:\n– Hahaha, beee, hahaha, beee...\nPrzypomniała sobie, jak jeszcze przed chwilą przyjaciółka gorliwie przekonywała ją,\r\nże ma chore gardło. „Ech, Rozalia... Jak już ona coś wymyśli...” – pomyślała owca,\r\nwciąż chichocząc.\n|\nKiedy już umilkły śmiechy, owca powiedziała krowie o tym, co się wcześniej\nwydarzyło. Okazało się, że to owieczka Juleczka stłukła kolano i baran pobiegł do\napteki po plasterki z Owcą–Beeppą, bo tylko one mogły ukoić ból ich córki. \n|\nNiestety, przez pomyłkę zabrał do domu siatki z zakupami Rudego Kota, \nktóremu najwyraźniej nie służyło spanie na śmietniku, bo dopadł go okropny katar. \nWłaśnie wtedy krowa zobaczyła Juliana. Co za historia! Co za nieporozumienie! \nTeraz już obie – i krowa, i owca – śmiały się w najlepsze!";
    }
}
