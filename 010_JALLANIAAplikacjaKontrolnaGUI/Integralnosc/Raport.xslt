<?xml version="1.0" encoding="utf-8"?>
<!-- Integrity verification report (GeneratorRaportuWeryfikacjiIntegralnosci): the serialized
     RaportWeryfikacjiIntegralnosci turned into iText's XML document format, which 004's iTextWrapper renders
     to PDF: the file, its type and the order's status date, then per control a row per result (object class,
     verification type, result, phrase) and the objects of each negative one.
     Not indented: iText reads whitespace between table rows and cells as text. Fonts name the Cp1250 code page. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="no" encoding="utf-8"/>
  <xsl:param name="nazwaPliku"/>
  <xsl:param name="typPliku"/>
  <xsl:param name="data"/>
  <xsl:template match="/RaportWeryfikacjiIntegralnosci">
    <itext title="{Tytul}">
      <paragraph font="Helvetica" encoding="Cp1250" size="14" style="bold" align="Center"><xsl:value-of select="Tytul"/></paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Plik: <xsl:value-of select="$nazwaPliku"/></paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Typ pliku: <xsl:value-of select="$typPliku"/></paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Data weryfikacji: <xsl:value-of select="$data"/></paragraph>
      <xsl:for-each select="Kontrole/Kontrola">
        <newline/>
        <paragraph font="Helvetica" encoding="Cp1250" size="11" style="bold"><xsl:value-of select="Nazwa"/></paragraph>
        <xsl:if test="Wyniki/Wynik">
          <table columns="4" widths="30;16;14;40" width="100%" cellpadding="2" borderwidth="0.5" lastHeaderRow="0">
            <row>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Rodzaj obiektu</xsl:with-param></xsl:call-template>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Typ weryfikacji</xsl:with-param></xsl:call-template>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Wynik</xsl:with-param></xsl:call-template>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Opis</xsl:with-param></xsl:call-template>
            </row>
            <xsl:for-each select="Wyniki/Wynik">
              <row>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="RodzajObiektu"/></xsl:call-template>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="TypWeryfikacji"/></xsl:call-template>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst">
                  <xsl:choose>
                    <xsl:when test="Wynik = 'Blad'">Błąd</xsl:when>
                    <xsl:otherwise><xsl:value-of select="Wynik"/></xsl:otherwise>
                  </xsl:choose>
                </xsl:with-param></xsl:call-template>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="Fraza"/></xsl:call-template>
              </row>
            </xsl:for-each>
          </table>
        </xsl:if>
        <xsl:for-each select="Wyniki/Wynik[Wynik = 'Negatywny' and Elementy/Element]">
          <paragraph font="Helvetica" encoding="Cp1250" size="8" indentationleft="10"><xsl:value-of select="RodzajObiektu"/>: <xsl:value-of select="Fraza"/></paragraph>
          <table columns="4" widths="34;26;20;20" width="100%" cellpadding="2" borderwidth="0.5" lastHeaderRow="0">
            <row>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Przestrzeń nazw</xsl:with-param></xsl:call-template>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Identyfikator lokalny</xsl:with-param></xsl:call-template>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Wersja</xsl:with-param></xsl:call-template>
              <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Ostatnia wersja w repozytorium</xsl:with-param></xsl:call-template>
            </row>
            <xsl:for-each select="Elementy/Element">
              <row>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="Obiekt/PrzestrzenNazw"/></xsl:call-template>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="Obiekt/LokalnyId"/></xsl:call-template>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="Obiekt/IdWersji"/></xsl:call-template>
                <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="OstatniaWersjaWRepozytorium"/></xsl:call-template>
              </row>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </xsl:for-each>
    </itext>
  </xsl:template>
  <xsl:template name="naglowek">
    <xsl:param name="tekst"/>
    <cell grayfill="0.85"><phrase font="Helvetica" encoding="Cp1250" size="8" style="bold"><xsl:value-of select="$tekst"/></phrase></cell>
  </xsl:template>
  <xsl:template name="komorka">
    <xsl:param name="tekst"/>
    <cell><phrase font="Helvetica" encoding="Cp1250" size="8"><xsl:value-of select="$tekst"/></phrase></cell>
  </xsl:template>
</xsl:stylesheet>
