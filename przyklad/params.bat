"JALLANIA.AplikacjaKontrolna.exe" "%~f0"
exit /b
Params
{"ListaPlikow":[{"Sciezka":"przyklad/dzialki_egib.gml","IdTypPliku":"egib_i","NazwaSzablonuProcesuKontroli":null,"Srodwiska":null}],"SciezkaDoKataloguRaportow":"przyklad/raporty"}
