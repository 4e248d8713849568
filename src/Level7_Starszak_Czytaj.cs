/// <summary>
/// Sets only _text, with no timeline: four sections split by lone "|" lines that follow the cow as
/// she talks about the grandfather's sore throat, boils water, adds herbs, stirs the brew and
/// decides to wake the bull. Line breaks mix \r\n and \n, some lines end in a space before the
/// break, and speech starts with "– " followed by a space.
/// </summary>
public class Level7_Starszak_Czytaj : NarrationData
{
    public Level7_Starszak_Czytaj() { }

    public override void init()
    {
        _text = "A krowa tymczasem rozgadała się na dobre. Na przemian to upominała, to radziła,\nto martwiła się o owcę. Oczywiście musiała też wspomnieć o dziadku Leonie, który\ntak osłabł od bólu gardła, że nie był w stanie wyjść na świeżą trawę. Co pomogło\ndziadkowi? Specjalny napar babci Arietty, który – jak mawiała babcia – „wszystkie\nbyki stawia na nogi”. Jak byki – to pewnie i owce.\r\n|\nKrowa Rozalia zabrała się więc do przygotowania naparu dla przyjaciółki, nie \nprzestając cały czas mówić.\nWoda gotowała się już w najlepsze, a para unosiła pokrywkę garnka: puff, puff, puff...\nRozalia dosypała do wody solidną garść ziół: szussss... \n|\nByła to specjalna mieszanka szałwii, rumianku, babki i dziurawca z dodatkiem \nekologicznej trawy „Prosto od chłopa”.\n– Nic się nie martw! Napar babci Arietty zaraz będzie gotowy – powiedziała krowa,\nmieszając w garnku wszystkie niezbędne składniki i dodając jak zaklęcie swoje:\n– Muuuuu...\n|\n„Trochę już za późno na zaniesienie naparu do owcy... Chyba że obudzę byka, on\r\nnie boi się ciemności” – pomyślała krowa i zamuczała – oczywiście po krowiemu:\n– Muuuuu...";

    }

}
