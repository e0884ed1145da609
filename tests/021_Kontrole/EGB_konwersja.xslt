<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the test GML into the data set that dane.xsd describes; references go through the
     converter's identifier functions. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink"
    xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0"
    xmlns:f="urn:jallania-kontrole:egb:funkcje" exclude-result-prefixes="gml xlink egb f">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/"><Dane><xsl:apply-templates select="//gml:featureMember/*"/></Dane></xsl:template>
  <xsl:template match="egb:EGB_DzialkaEwidencyjna">
    <EGB_Dzialka><xsl:call-template name="id"/>
      <idDzialki><xsl:value-of select="egb:idDzialki"/></idDzialki>
      <xsl:if test="egb:numerKW"><numerKW><xsl:value-of select="egb:numerKW"/></numerKW></xsl:if>
      <powierzchnia><xsl:value-of select="egb:poleEwidencyjne"/></powierzchnia>
    </EGB_Dzialka>
  </xsl:template>
  <xsl:template match="egb:EGB_Budynek">
    <EGB_Budynek><xsl:call-template name="id"/>
      <rodzaj><xsl:value-of select="egb:rodzaj"/></rodzaj>
      <xsl:if test="egb:liczbaKondygnacji"><liczbaKondygnacji><xsl:value-of select="egb:liczbaKondygnacji"/></liczbaKondygnacji></xsl:if>
      <xsl:call-template name="dzialka"/>
    </EGB_Budynek>
  </xsl:template>
  <xsl:template match="egb:EGB_Klasouzytek">
    <EGB_Klasouzytek><xsl:call-template name="id"/>
      <OFU><xsl:value-of select="egb:OFU"/></OFU>
      <powierzchnia><xsl:value-of select="egb:powierzchnia"/></powierzchnia>
      <xsl:call-template name="dzialka"/>
    </EGB_Klasouzytek>
  </xsl:template>
  <xsl:template name="id">
    <idObiektu><xsl:value-of select="egb:lokalnyId"/></idObiektu>
    <lokalnyId><xsl:value-of select="egb:lokalnyId"/></lokalnyId>
  </xsl:template>
  <xsl:template name="dzialka">
    <xsl:if test="egb:dzialka"><dzialka><xsl:value-of select="f:GetObjectIdFromHref(string(egb:dzialka/@xlink:href))"/></dzialka></xsl:if>
  </xsl:template>
</xsl:stylesheet>
