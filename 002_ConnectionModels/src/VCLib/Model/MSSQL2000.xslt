<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a Databases XML (001 DbStructure) into SQL Server DDL; StringDBType UNICODE gives n-types for strings. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>

  <xsl:template match="/">
    <xsl:for-each select="//Database">
      <xsl:for-each select="Tables/Table">
        <xsl:if test="Columns/Column">CREATE TABLE <xsl:apply-templates select="." mode="name"/> (&#10;<xsl:for-each select="Columns/Column">
            <xsl:text>  </xsl:text><xsl:apply-templates select="." mode="definition"/>
            <xsl:if test="position() != last() or ../../PrimaryKey">,</xsl:if><xsl:text>&#10;</xsl:text></xsl:for-each>
          <xsl:for-each select="PrimaryKey">  CONSTRAINT [<xsl:value-of select="@Name"/>] PRIMARY KEY <xsl:if test="@Clustered = '1'">CLUSTERED </xsl:if>(<xsl:apply-templates select="Column" mode="list"/>)&#10;</xsl:for-each>);&#10;</xsl:if>
        <xsl:for-each select="AddColumns/Column">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> ADD <xsl:apply-templates select="." mode="definition"/>;&#10;</xsl:for-each>
        <xsl:for-each select="AlterColumns/Column">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> ALTER COLUMN [<xsl:value-of select="@Name"/>] <xsl:apply-templates select="." mode="type"/><xsl:if test="not(@IsNullable = '1')"> NOT</xsl:if> NULL;&#10;</xsl:for-each>
        <xsl:for-each select="DropForeignKeys/ForeignKey">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> DROP CONSTRAINT [<xsl:value-of select="@Name"/>];&#10;</xsl:for-each>
        <xsl:for-each select="DropColumns/Column">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> DROP COLUMN [<xsl:value-of select="@Name"/>];&#10;</xsl:for-each>
      </xsl:for-each>
      <xsl:for-each select="Tables/Table">
        <xsl:for-each select="ForeignKeys/ForeignKey">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> ADD CONSTRAINT [<xsl:value-of select="@Name"/>] FOREIGN KEY ([<xsl:value-of select="@Column"/>]) REFERENCES [<xsl:value-of select="@TableSchema"/>].[<xsl:value-of select="@Table"/>] ([<xsl:value-of select="@TableColumn"/>])<xsl:if test="@CascadeDelete = '1'"> ON DELETE CASCADE</xsl:if><xsl:if test="@CascadeUpdate = '1'"> ON UPDATE CASCADE</xsl:if>;&#10;</xsl:for-each>
        <xsl:for-each select="UniqueConstraints/UniqueConstraint">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> ADD CONSTRAINT [<xsl:value-of select="@Name"/>] UNIQUE (<xsl:apply-templates select="Column" mode="list"/>);&#10;</xsl:for-each>
        <xsl:for-each select="Indexes/Index">CREATE <xsl:if test="@Unique = '1'">UNIQUE </xsl:if><xsl:if test="@Clustered = '1'">CLUSTERED </xsl:if>INDEX [<xsl:value-of select="@Name"/>] ON <xsl:apply-templates select="../.." mode="name"/> (<xsl:apply-templates select="Column" mode="list"/>);&#10;</xsl:for-each>
      </xsl:for-each>
    </xsl:for-each>
  </xsl:template>

  <xsl:template match="Table" mode="name">[<xsl:value-of select="@Schema"/>].[<xsl:value-of select="@Name"/>]</xsl:template>

  <xsl:template match="Column" mode="list">[<xsl:value-of select="@Name"/>]<xsl:if test="@Sorting = 'DESC'"> DESC</xsl:if><xsl:if test="position() != last()">, </xsl:if></xsl:template>

  <xsl:template match="Column" mode="definition">[<xsl:value-of select="@Name"/>] <xsl:apply-templates select="." mode="type"/>
    <xsl:if test="@Identity = '1'"> IDENTITY(1,1)</xsl:if>
    <xsl:if test="not(@IsNullable = '1')"> NOT</xsl:if> NULL<xsl:choose>
      <xsl:when test="DefaultConstraint"> CONSTRAINT [<xsl:value-of select="DefaultConstraint/@Name"/>] DEFAULT '<xsl:value-of select="DefaultConstraint/Value"/>'</xsl:when>
      <xsl:when test="@DefaultValue"> DEFAULT '<xsl:value-of select="@DefaultValue"/>'</xsl:when>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="Column" mode="type">
    <xsl:variable name="n"><xsl:if test="ancestor::Database/@StringDBType = 'UNICODE'">n</xsl:if></xsl:variable>
    <xsl:choose>
      <xsl:when test="@Type = 'byte'">tinyint</xsl:when>
      <xsl:when test="@Type = 'decimal' or @Type = 'numeric'">decimal<xsl:if test="@Precision">(<xsl:value-of select="@Precision"/>,<xsl:value-of select="@Scale"/>)</xsl:if></xsl:when>
      <xsl:when test="@Type = 'bool' or @Type = 'boolean'">bit</xsl:when>
      <xsl:when test="@Type = 'binary'">image</xsl:when>
      <xsl:when test="@Type = 'char'"><xsl:value-of select="$n"/>char(<xsl:value-of select="@Length"/>)</xsl:when>
      <xsl:when test="@Type = 'varchar' or @Type = 'string'"><xsl:value-of select="$n"/>varchar(<xsl:value-of select="@Length"/>)</xsl:when>
      <xsl:when test="@Type = 'text'"><xsl:value-of select="$n"/>text</xsl:when>
      <xsl:when test="@Type = 'guid' or @Type = 'GUID'">uniqueidentifier</xsl:when>
      <xsl:when test="@Type = 'variant'">sql_variant</xsl:when>
      <xsl:otherwise><xsl:value-of select="@Type"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
