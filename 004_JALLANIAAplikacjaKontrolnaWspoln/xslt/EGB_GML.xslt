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
    <EGB_Dzialka><xsl:call-template name="id"/>
      <idDzialki><xsl:value-of select="egb:idDzialki"/></idDzialki>
      <xsl:if test="egb:numerKW"><numerKW><xsl:value-of select="egb:numerKW"/></numerKW></xsl:if>
      <powierzchniaEwidencyjna><xsl:value-of select="egb:powierzchniaEwidencyjna"/></powierzchniaEwidencyjna>
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'obreb'"/><xsl:with-param name="el" select="egb:lokalizacjaDzialki"/></xsl:call-template>
    </EGB_Dzialka>
    <xsl:for-each select="egb:klasouzytekWGranicachDzialki"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_Dzialka'"/>
      <xsl:with-param name="atrybut" select="'kluzWGrDzial'"/><xsl:with-param name="kolumna" select="'klasouzWGrDzial_idObiektu'"/></xsl:call-template></xsl:for-each>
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
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'pPrawUtwWerObiektu_idObiektu'"/><xsl:with-param name="el" select="egb:podstawaPrawnaUtworzeniaWersjiObiektu"/></xsl:call-template>
    </EGB_Budynek>
  </xsl:template>
  <xsl:template match="egb:EGB_Lokal">
    <EGB_Lokal><xsl:call-template name="id"/>
      <idLokalu><xsl:value-of select="egb:idLokalu"/></idLokalu>
      <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'budZWyodrebLok_idObiektu'"/><xsl:with-param name="el" select="egb:budynekZWyodrebnionymLokalem"/></xsl:call-template>
    </EGB_Lokal>
    <xsl:for-each select="egb:numerKW"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_Lokal'"/><xsl:with-param name="atrybut" select="'numerKW'"/></xsl:call-template></xsl:for-each>
    <xsl:for-each select="egb:numerEKW"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_Lokal'"/><xsl:with-param name="atrybut" select="'numerEKW'"/></xsl:call-template></xsl:for-each>
  </xsl:template>
  <xsl:template match="egb:EGB_OsobaFizyczna|egb:EGB_Malzenstwo|egb:EGB_Instytucja">
    <xsl:call-template name="podmiot"><xsl:with-param name="tabela" select="local-name()"/></xsl:call-template>
  </xsl:template>
  <xsl:template match="egb:EGB_PodmiotGrupowy">
    <xsl:call-template name="podmiot"><xsl:with-param name="tabela" select="'EGB_PodGrup'"/></xsl:call-template>
  </xsl:template>
  <xsl:template name="podmiot">
    <xsl:param name="tabela"/>
    <xsl:element name="{$tabela}"><xsl:call-template name="id"/>
      <xsl:if test="egb:status"><status><xsl:value-of select="egb:status"/></status></xsl:if>
    </xsl:element>
  </xsl:template>
  <xsl:template match="egb:EGB_UdzialWlasnosci">
    <EGB_UdzWlas><xsl:call-template name="id"/>
      <xsl:call-template name="podmiotUdzialu"><xsl:with-param name="grupa" select="'Podmiot_podGrup_ref_IdOb'"/></xsl:call-template>
    </EGB_UdzWlas>
    <xsl:for-each select="egb:udzialGospodarowania"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_UdzWlas'"/>
      <xsl:with-param name="atrybut" select="'GoNiSPLubJST'"/><xsl:with-param name="kolumna" select="'udzGoNiSPLubJST_idObiektu'"/></xsl:call-template></xsl:for-each>
    <xsl:for-each select="egb:udzialWeWladaniu"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_UdzWlas'"/>
      <xsl:with-param name="atrybut" select="'udzWeWladGr'"/><xsl:with-param name="kolumna" select="'udzWeWladGr_idObiektu'"/></xsl:call-template></xsl:for-each>
  </xsl:template>
  <xsl:template match="egb:EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST">
    <EGB_UdzGosNiSPLubJST><xsl:call-template name="id"/>
      <xsl:call-template name="podmiotUdzialu"><xsl:with-param name="grupa" select="'Podmiot_podGrup_idObiektu'"/></xsl:call-template>
    </EGB_UdzGosNiSPLubJST>
  </xsl:template>
  <xsl:template match="egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST">
    <EGB_UdzWeWladNiSPJST><xsl:call-template name="id"/>
      <xsl:call-template name="podmiotUdzialu"><xsl:with-param name="osoba" select="'Podmiot_osobaFiz_ref_IdOb'"/><xsl:with-param name="grupa" select="'Podmiot_podGrup_ref_IdO'"/></xsl:call-template>
    </EGB_UdzWeWladNiSPJST>
  </xsl:template>
  <!-- The share's subject in the column of its kind (the owner's, manager's and possessor's tables name
       the person's and the group's columns each their own way). -->
  <xsl:template name="podmiotUdzialu">
    <xsl:param name="osoba" select="'Podmiot_osobaFiz_idObiektu'"/><xsl:param name="grupa"/>
    <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="$osoba"/><xsl:with-param name="el" select="egb:osobaFizyczna"/></xsl:call-template>
    <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'Podmiot_mal_idObiektu'"/><xsl:with-param name="el" select="egb:malzenstwo"/></xsl:call-template>
    <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="$grupa"/><xsl:with-param name="el" select="egb:podmiotGrupowy"/></xsl:call-template>
    <xsl:call-template name="ref"><xsl:with-param name="nazwa" select="'Podmiot_instytucja_idObiektu'"/><xsl:with-param name="el" select="egb:instytucja"/></xsl:call-template>
  </xsl:template>
  <xsl:template match="egb:EGB_Zmiana">
    <EGB_Zmiana><xsl:call-template name="id"/></EGB_Zmiana>
    <xsl:for-each select="egb:dokument"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_Zmiana'"/>
      <xsl:with-param name="atrybut" select="'dok'"/><xsl:with-param name="kolumna" select="'dok_idObiektu'"/></xsl:call-template></xsl:for-each>
    <xsl:for-each select="egb:operatTechniczny"><xsl:call-template name="wartosc"><xsl:with-param name="tabela" select="'EGB_Zmiana'"/>
      <xsl:with-param name="atrybut" select="'OT'"/><xsl:with-param name="kolumna" select="'OT_idObiektu'"/></xsl:call-template></xsl:for-each>
  </xsl:template>
  <xsl:template match="egb:EGB_Dokument">
    <BT_Dokument><xsl:call-template name="id"/>
      <xsl:if test="egb:dataDokumentu"><dataDok><xsl:value-of select="egb:dataDokumentu"/></dataDok></xsl:if>
    </BT_Dokument>
  </xsl:template>
  <xsl:template match="egb:EGB_OperatTechniczny">
    <EGB_OperatTechniczny><xsl:call-template name="id"/>
      <xsl:if test="egb:dataSporzadzenia"><dataSporzadzenia><xsl:value-of select="egb:dataSporzadzenia"/></dataSporzadzenia></xsl:if>
    </EGB_OperatTechniczny>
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
    <xsl:if test="egb:startWersjaObiekt"><startWersjaObiekt><xsl:value-of select="egb:startWersjaObiekt"/></startWersjaObiekt></xsl:if>
  </xsl:template>
  <!-- A row of a multi-valued attribute (the context node) of an object: table <tabela>_<atrybut> with
       the object's id and version start, and for a reference the referenced id in column kolumna. -->
  <xsl:template name="wartosc">
    <xsl:param name="tabela"/><xsl:param name="atrybut"/><xsl:param name="kolumna"/>
    <xsl:element name="{$tabela}_{$atrybut}">
      <xsl:element name="{$tabela}_idObiektu"><xsl:for-each select=".."><xsl:call-template name="idObiektu"/></xsl:for-each></xsl:element>
      <xsl:if test="../egb:startWersjaObiekt"><startWersjaObiekt><xsl:value-of select="../egb:startWersjaObiekt"/></startWersjaObiekt></xsl:if>
      <xsl:if test="$kolumna"><xsl:element name="{$kolumna}"><xsl:value-of select="f:GetObjectIdFromHref(string(@xlink:href))"/></xsl:element></xsl:if>
    </xsl:element>
  </xsl:template>
  <xsl:template name="ref">
    <xsl:param name="nazwa"/><xsl:param name="el"/>
    <xsl:if test="$el"><xsl:element name="{$nazwa}"><xsl:value-of select="f:GetObjectIdFromHref(string($el/@xlink:href))"/></xsl:element></xsl:if>
  </xsl:template>
</xsl:stylesheet>
