<?xml version="1.0" encoding="UTF-8"?>
<eveapi version="2">
  <result>
    <rowset name="solarSystems">
      <row solarSystemID="1" allianceID="99000001" factionID="0" />
      <row solarSystemID="4" allianceID="99000002" factionID="0" />
    </rowset>
  </result>
</eveapi>
