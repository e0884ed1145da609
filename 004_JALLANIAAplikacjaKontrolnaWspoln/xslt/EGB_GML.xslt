<?xml version="1.0" encoding="utf-8"?>
<!-- EGiB converter (KonwerterXSLT): turns an EGiB GML file into the data set xsd/EGiB_kontrola/EGB_Dane.xsd
     describes. References go through the converter's identifier functions (urn:jallania-kontrole:egb:funkcje). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink"
    xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0"
    xmlns:bt="urn:gugik:specyfikacje:gmlas:modelPodstawowy:1.0"
    xmlns:f="urn:jallania-kontrole:egb:funkcje" exclude-result-prefixes="gml xlink egb bt f">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/"><Dane><xsl:apply-templates select="//gml:featureMember/*"/></Dane></xsl:template>
  <xsl:template match="egb:EGB_JednostkaEwidencyjna">
    <EGB_JednostkaEwidencyjna><xsl:call-template name="id"/>
      <idJednostkiEwid><xsl:value-of select="egb:idJednostkiEwid"/></idJednostkiEwid>
      <nazwaWlasna><xsl:value-of select="egb:nazwaWlasna"/></nazwaWlasna>
    </EGB_JednostkaEwidencyjna>
  </xsl:template>
  <xsl:template match="egb:EGB_ObrebEwidencyjny">
    <EGB_ObrebEwidencyjny><xsl:call-template name="id"/>
      <idObrebu><xsl:value-of select="egb:idObrebu"/></idObrebu>
      <nazwaWlasna><xsl:value-of select="egb:nazwaWlasna"/></nazwaWlasna>
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'jednostka'"/><xsl:with-param name="el" select="egb:lokalizacjaObrebu"/></xsl:call-template>
    </EGB_ObrebEwidencyjny>
  </xsl:template>
  <xsl:template match="egb:EGB_DzialkaEwidencyjna">
    <xsl:variable name="id"><xsl:call-template name="idObiektu"/></xsl:variable>
    <EGB_Dzialka><xsl:call-template name="id"/>
      <idDzialki><xsl:value-of select="egb:idDzialki"/></idDzialki>
      <xsl:if test="egb:numerKW"><numerKW><xsl:value-of select="egb:numerKW"/></numerKW></xsl:if>
      <powierzchniaEwidencyjna><xsl:value-of select="egb:powierzchniaEwidencyjna"/></powierzchniaEwidencyjna>
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'obreb'"/><xsl:with-param name="el" select="egb:lokalizacjaDzialki"/></xsl:call-template>
    </EGB_Dzialka>
    <xsl:for-each select="egb:klasouzytekWGranicachDzialki">
      <EGB_Dzialka_kluzWGrDzial><idObiektu><xsl:value-of select="$id"/></idObiektu>
        <klasouzWGrDzial_idObiektu><xsl:value-of select="f:GetObjectIdFromHref(string(@xlink:href))"/></klasouzWGrDzial_idObiektu>
      </EGB_Dzialka_kluzWGrDzial>
    </xsl:for-each>
  </xsl:template>
  <xsl:template match="egb:EGB_Klasouzytek">
    <xsl:variable name="id"><xsl:call-template name="idObiektu"/></xsl:variable>
    <EGB_Klasouzytek><xsl:call-template name="id"/>
      <OFU><xsl:value-of select="egb:OFU"/></OFU>
      <powEwidKlasouzytku><xsl:value-of select="egb:powierzchniaEwidencyjnaKlasouzytku"/></powEwidKlasouzytku>
      <xsl:for-each select="//egb:EGB_DzialkaEwidencyjna[egb:klasouzytekWGranicachDzialki[f:GetObjectIdFromHref(string(@xlink:href)) = $id]][1]">
        <dzialka><xsl:call-template name="idObiektu"/></dzialka>
      </xsl:for-each>
    </EGB_Klasouzytek>
  </xsl:template>
  <xsl:template match="egb:EGB_Budynek">
    <EGB_Budynek><xsl:call-template name="id"/>
      <idBudynku><xsl:value-of select="egb:idBudynku"/></idBudynku>
      <rodzaj><xsl:value-of select="egb:rodzajWgKST"/></rodzaj>
      <xsl:if test="egb:liczbaKondygnacjiNadziemnych"><liczbaKondygnacji><xsl:value-of select="egb:liczbaKondygnacjiNadziemnych"/></liczbaKondygnacji></xsl:if>
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'dzialka'"/><xsl:with-param name="el" select="egb:dzialkaZabudowana[1]"/></xsl:call-template>
    </EGB_Budynek>
  </xsl:template>
  <xsl:template match="egb:EGB_Lokal">
    <EGB_Lokal><xsl:call-template name="id"/>
      <idLokalu><xsl:value-of select="egb:idLokalu"/></idLokalu>
      <xsl:if test="egb:numerKW"><numerKW><xsl:value-of select="egb:numerKW"/></numerKW></xsl:if>
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'budynek'"/><xsl:with-param name="el" select="egb:budynekZWyodrebnionymLokalem"/></xsl:call-template>
    </EGB_Lokal>
  </xsl:template>
  <xsl:template name="idObiektu">
    <xsl:value-of select="concat(egb:idIIP/bt:BT_Identyfikator/bt:przestrzenNazw, ':', egb:idIIP/bt:BT_Identyfikator/bt:lokalnyId)"/>
  </xsl:template>
  <xsl:template name="id">
    <xsl:variable name="id"><xsl:call-template name="idObiektu"/></xsl:variable>
    <idObiektu><xsl:value-of select="$id"/></idObiektu>
    <identifier><xsl:value-of select="$id"/></identifier>
    <lokalnyId><xsl:value-of select="egb:idIIP/bt:BT_Identyfikator/bt:lokalnyId"/></lokalnyId>
    <przestrzenNazw><xsl:value-of select="egb:idIIP/bt:BT_Identyfikator/bt:przestrzenNazw"/></przestrzenNazw>
    <xsl:if test="egb:idIIP/bt:BT_Identyfikator/bt:wersjaId"><wersjaId><xsl:value-of select="egb:idIIP/bt:BT_Identyfikator/bt:wersjaId"/></wersjaId>
      <wersjaId_s><xsl:value-of select="egb:idIIP/bt:BT_Identyfikator/bt:wersjaId"/></wersjaId_s></xsl:if>
  </xsl:template>
  <xsl:template name="ref">
    <xsl:param name="nazwa"/><xsl:param name="el"/>
    <xsl:if test="$el"><xsl:element name="{$nazwa}"><xsl:value-of select="f:GetObjectIdFromHref(string($el/@xlink:href))"/></xsl:element></xsl:if>
  </xsl:template>
</xsl:stylesheet>
