<?xml version="1.0" encoding="utf-8"?>
<!-- Full report: the control report XML (ControlResultReportGenerator, with typWeryfikacji,
     rodzajObiektu, wynik - the CSV's result - and the CSV's objects as Obiekt children on each
     ControlData node) turned into iText's XML document format, which iTextWrapper renders to PDF
     (not indented: iText reads whitespace between table rows and cells as text). Fonts name the
     Cp1250 code page for Polish letters; the engine's phrases, in any script, are printed in
     DejaVu Sans with Unicode encoding. "Niezgodności" lists the controls not carried out or not positive. -->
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
      <table columns="5" widths="18;34;16;16;16" width="100%" cellpadding="2" borderwidth="0.5" lastHeaderRow="0">
        <row>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Środowisko</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Kontrola</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Status</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Wynik</xsl:with-param></xsl:call-template>
          <xsl:call-template name="naglowek"><xsl:with-param name="tekst">Typ weryfikacji</xsl:with-param></xsl:call-template>
        </row>
        <xsl:for-each select="ControlResult">
          <row>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="@executorName"/></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="@name"/></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst"><xsl:call-template name="status"/></xsl:with-param></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="ControlData/@wynik"/></xsl:call-template>
            <xsl:call-template name="komorka"><xsl:with-param name="tekst" select="ControlData/@typWeryfikacji"/></xsl:call-template>
          </row>
        </xsl:for-each>
      </table>
      <xsl:variable name="niezgodnosci" select="ControlResult[@result != 'Performed' or @interpretation != 'Positive']"/>
      <xsl:if test="$niezgodnosci">
        <paragraph font="Helvetica" encoding="Cp1250" size="12" style="bold">Niezgodności</paragraph>
        <xsl:for-each select="$niezgodnosci">
          <paragraph font="Helvetica" encoding="Cp1250" size="9" style="bold"><xsl:value-of select="@name"/></paragraph>
          <paragraph font="Helvetica" encoding="Cp1250" size="8"><xsl:call-template name="status"/>
            <xsl:if test="ControlData/@wynik != ''">: <xsl:value-of select="ControlData/@wynik"/></xsl:if></paragraph>
          <xsl:for-each select="Phrase">
            <paragraph font="DejaVu Sans" encoding="Identity-H" embedded="true" size="8" indentationleft="10"><xsl:value-of select="@text"/></paragraph>
          </xsl:for-each>
          <xsl:for-each select="ControlData/Obiekt">
            <paragraph font="Helvetica" encoding="Cp1250" size="8" indentationleft="10"><xsl:value-of select="@id"/>
              <xsl:if test="@opis != ''"> - <xsl:value-of select="@opis"/></xsl:if></paragraph>
          </xsl:for-each>
        </xsl:for-each>
      </xsl:if>
    </itext>
  </xsl:template>
  <xsl:template name="status">
    <xsl:choose>
      <xsl:when test="@result = 'Performed'">Przeprowadzono</xsl:when>
      <xsl:when test="@result = 'Aborted'">Przerwano</xsl:when>
      <xsl:otherwise>Nie można było przeprowadzić</xsl:otherwise>
    </xsl:choose>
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
