<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" xmlns:bt="urn:gugik:specyfikacje:gmlas:modelPodstawowy:1.0" gml:id="FC1">
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="D1">
      <egb:idIIP>
        <bt:BT_Identyfikator>
          <bt:lokalnyId>D1</bt:lokalnyId>
          <bt:przestrzenNazw>PL.PZGiK.1.EGiB</bt:przestrzenNazw>
          <bt:wersjaId>2020-01-01T12:00:00</bt:wersjaId>
        </bt:BT_Identyfikator>
      </egb:idIIP>
      <egb:idDzialki>146501_1.0001.1</egb:idDzialki>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
</gml:FeatureCollection>
