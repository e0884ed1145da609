<?xml version="1.0" encoding="utf-8"?>
<!-- A small EGiB file. Planted faults: D1 and D2 share idDzialki; D2 has a building but no numerKW
     and an area with 5 decimals; D3 has a malformed numerKW, only water land use and a land-use
     area that does not add up; B3 points at a missing parcel and is residential without storeys;
     B4 has no parcel; K4 carries an element the schema does not allow. -->
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink"
    xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" gml:id="dane">
  <gml:featureMember><egb:EGB_DzialkaEwidencyjna gml:id="D1"><egb:lokalnyId>D1</egb:lokalnyId><egb:idDzialki>146501_8.0001.1</egb:idDzialki><egb:numerKW>WA1M/00000001/1</egb:numerKW><egb:poleEwidencyjne>0.5</egb:poleEwidencyjne></egb:EGB_DzialkaEwidencyjna></gml:featureMember>
  <gml:featureMember><egb:EGB_DzialkaEwidencyjna gml:id="D2"><egb:lokalnyId>D2</egb:lokalnyId><egb:idDzialki>146501_8.0001.1</egb:idDzialki><egb:poleEwidencyjne>0.12345</egb:poleEwidencyjne></egb:EGB_DzialkaEwidencyjna></gml:featureMember>
  <gml:featureMember><egb:EGB_DzialkaEwidencyjna gml:id="D3"><egb:lokalnyId>D3</egb:lokalnyId><egb:idDzialki>146501_8.0001.3</egb:idDzialki><egb:numerKW>WA1M/123/1</egb:numerKW><egb:poleEwidencyjne>0.4</egb:poleEwidencyjne></egb:EGB_DzialkaEwidencyjna></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="B1"><egb:lokalnyId>B1</egb:lokalnyId><egb:rodzaj>mieszkalny</egb:rodzaj><egb:liczbaKondygnacji>2</egb:liczbaKondygnacji><egb:dzialka xlink:href="urn:pzgik:id:D1"/></egb:EGB_Budynek></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="B2"><egb:lokalnyId>B2</egb:lokalnyId><egb:rodzaj>gospodarczy</egb:rodzaj><egb:liczbaKondygnacji>1</egb:liczbaKondygnacji><egb:dzialka xlink:href="urn:pzgik:id:D2"/></egb:EGB_Budynek></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="B3"><egb:lokalnyId>B3</egb:lokalnyId><egb:rodzaj>mieszkalny</egb:rodzaj><egb:dzialka xlink:href="urn:pzgik:id:D9"/></egb:EGB_Budynek></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="B4"><egb:lokalnyId>B4</egb:lokalnyId><egb:rodzaj>gospodarczy</egb:rodzaj><egb:liczbaKondygnacji>1</egb:liczbaKondygnacji></egb:EGB_Budynek></gml:featureMember>
  <gml:featureMember><egb:EGB_Klasouzytek gml:id="K1"><egb:lokalnyId>K1</egb:lokalnyId><egb:OFU>R</egb:OFU><egb:powierzchnia>0.3</egb:powierzchnia><egb:dzialka xlink:href="urn:pzgik:id:D1"/></egb:EGB_Klasouzytek></gml:featureMember>
  <gml:featureMember><egb:EGB_Klasouzytek gml:id="K2"><egb:lokalnyId>K2</egb:lokalnyId><egb:OFU>B</egb:OFU><egb:powierzchnia>0.2</egb:powierzchnia><egb:dzialka xlink:href="urn:pzgik:id:D1"/></egb:EGB_Klasouzytek></gml:featureMember>
  <gml:featureMember><egb:EGB_Klasouzytek gml:id="K3"><egb:lokalnyId>K3</egb:lokalnyId><egb:OFU>B</egb:OFU><egb:powierzchnia>0.12345</egb:powierzchnia><egb:dzialka xlink:href="urn:pzgik:id:D2"/></egb:EGB_Klasouzytek></gml:featureMember>
  <gml:featureMember><egb:EGB_Klasouzytek gml:id="K4"><egb:lokalnyId>K4</egb:lokalnyId><egb:OFU>W</egb:OFU><egb:powierzchnia>0.1</egb:powierzchnia><egb:dzialka xlink:href="urn:pzgik:id:D3"/><egb:uwagi>staw</egb:uwagi></egb:EGB_Klasouzytek></gml:featureMember>
</gml:FeatureCollection>
