<?xml version="1.0" encoding="UTF-8"?>
<eveapi version="2">
  <result>
    <rowset name="solarSystems">
      <row solarSystemID="1" shipKills="3" factionKills="0" podKills="1" />
      <row solarSystemID="4" shipKills="9" factionKills="2" podKills="4" />
    </rowset>
  </result>
</eveapi>
