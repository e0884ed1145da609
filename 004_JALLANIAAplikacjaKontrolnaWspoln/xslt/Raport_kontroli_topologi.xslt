<?xml version="1.0" encoding="utf-8"?>
<!-- Topological verification report (NadzorcaProcesuKontroliTopologicznej): the control report XML
     (ControlResultReportGenerator, with typWeryfikacji on each ControlData node) turned into
     iText's XML document format, which iTextWrapper renders to PDF: a row per control, then each control's
     findings (the phrase with the table KontrolaTopologii read from konfiguracja.bledy: object and description).
     Not indented: iText reads whitespace between table rows and cells as text. Fonts name the Cp1250 code page. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="no" encoding="utf-8"/>
  <xsl:param name="nazwaPliku"/>
  <xsl:param name="typPliku"/>
  <xsl:param name="nazwaSzablonuKontroli"/>
  <xsl:template match="/ControlReport">
    <itext title="{@title}">
      <paragraph font="Helvetica" encoding="Cp1250" size="14" style="bold" align="Center"><xsl:value-of select="@title"/></paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Plik: <xsl:value-of select="$nazwaPliku"/></paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Typ pliku: <xsl:value-of select="$typPliku"/></paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Szablon kontroli: <xsl:value-of select="$nazwaSzablonuKontroli"/> (<xsl:value-of select="@variant"/>)</paragraph>
      <paragraph font="Helvetica" encoding="Cp1250" size="9">Data weryfikacji: <xsl:value-of select="@date"/></paragraph>
      <newline/>
      <table columns="5" widths="36;16;14;16;18" width="100%" cellpadding="2" borderwidth="0.5" lastHeaderRow="0">
        <row>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Kontrola</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Status</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Wynik</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Typ weryfikacji</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Liczba niezgodności</xsl:with-param></xsl:call-template>
        </row>
        <xsl:for-each select="ControlResult">
          <row>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="@name"/></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst">
              <xsl:choose>
                <xsl:when test="@result = 'Performed'">Przeprowadzono</xsl:when>
                <xsl:when test="@result = 'Aborted'">Przerwano</xsl:when>
                <xsl:otherwise>Nie można było przeprowadzić</xsl:otherwise>
              </xsl:choose>
            </xsl:with-param></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst">
              <xsl:choose>
                <xsl:when test="@interpretation = 'Positive'">Pozytywny</xsl:when>
                <xsl:when test="@interpretation = 'Negative'">Negatywny</xsl:when>
                <xsl:otherwise><xsl:value-of select="@interpretation"/></xsl:otherwise>
              </xsl:choose>
            </xsl:with-param></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="ControlData/@typWeryfikacji"/></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="sum(Phrase/Table/@totalRowCount)"/></xsl:call-template>
          </row>
        </xsl:for-each>
      </table>
      <xsl:if test="ControlResult[Phrase]">
        <paragraph font="Helvetica" encoding="Cp1250" size="12" style="bold">Niezgodności</paragraph>
        <xsl:for-each select="ControlResult[Phrase]">
          <paragraph font="Helvetica" encoding="Cp1250" size="9" style="bold"><xsl:value-of select="@name"/></paragraph>
          <xsl:for-each select="Phrase">
            <paragraph font="Helvetica" encoding="Cp1250" size="8" indentationleft="10"><xsl:value-of select="@text"/></paragraph>
            <xsl:for-each select="Table">
              <xsl:variable name="kolumnaObiektu" select="count(Th/Td[. = 'Identyfikator obiektu']/preceding-sibling::Td) + 1"/>
              <xsl:variable name="kolumnaOpisu" select="count(Th/Td[. = 'Opis błędu']/preceding-sibling::Td) + 1"/>
              <table columns="2" widths="20;80" width="100%" cellpadding="2" borderwidth="0.5" lastHeaderRow="0">
                <row>
                  <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Obiekt</xsl:with-param></xsl:call-template>
                  <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Opis błędu</xsl:with-param></xsl:call-template>
                </row>
                <xsl:for-each select="Tr">
                  <row>
                    <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="Td[$kolumnaObiektu]"/></xsl:call-template>
                    <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="Td[$kolumnaOpisu]"/></xsl:call-template>
                  </row>
                </xsl:for-each>
              </table>
              <xsl:if test="@totalRowCount &gt; @displayedRowCount">
                <paragraph font="Helvetica" encoding="Cp1250" size="8" indentationleft="10">Pokazano <xsl:value-of select="@displayedRowCount"/> z <xsl:value-of select="@totalRowCount"/>.</paragraph>
              </xsl:if>
            </xsl:for-each>
          </xsl:for-each>
        </xsl:for-each>
      </xsl:if>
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
